/*
 * A Revit command that, after a validity check and a usage record, opens a dialog whose OK button
 * writes a joined list of values into walls, floors and ceilings. Execute stores the document and
 * the form in fields. The Ok_Click handler then reads the separator and options from that form,
 * and parameter names from a config store, before calling WriteAssemlyRoomForUniqueTypes several
 * times inside one transaction. Each call groups elements by type, or by type plus a section
 * value, collects the distinct values of one instance parameter per group, and writes the sorted,
 * joined list back to every element of that group. A failed call leaves before Commit, so the
 * transaction is disposed uncommitted and Revit rolls its changes back.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using System;
using ElriBex;
using Torrefen;
using System.Windows.Forms;

namespace BriraRel
{
    /// <summary>
    /// Manual mode is required because Ok_Click opens and commits its own Transaction.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class AssemblyRoomFinishing : IExternalCommand
    {
        private UIDocument uidoc;
        private Document doc;
        /// <summary>
        /// Kept as a field because Ok_Click and WriteAssemlyRoomForUniqueTypes read its checkboxes,
        /// radio buttons and combo boxes while the dialog is still open.
        /// </summary>
        private AssemblyRoomFinishingFrm f1;
        private FrmArchSetting f2;
        /// <summary>
        /// Separator placed between collected values. Ok_Click sets it from the form's text box
        /// before any write call reads it.
        /// </summary>
        private string razdelitel; 

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application application = uiapp.Application;
            doc = uidoc.Document;

            string modulename = "BriraRel";
            int ret = Torrefen.LicWorker.IsLicValid(modulename);
            // Codes 1, -1, 2 and 3 let the command continue; any other code shows the activation
            // form and ends with Failed.
            if ((Math.Abs(ret) != 1) && (ret != 2) && (ret != 3)) 
            {
                FActivateN FCheck = new FActivateN(modulename);
                FCheck.ShowDialog();
                FCheck.Dispose();
                return Result.Failed;
            }

            // Records one use of this command, dated today, before the dialog opens.
            StatPlugin cs = new StatPlugin();
            cs.dat = System.DateTime.Now.Date;
            cs.cnt = 1;
            cs.pluginname = "2.Архитектура: Отделка.Запись списка помещений";
            DBStat.SaveStatPlugin(cs);

            f1 = new AssemblyRoomFinishingFrm(doc);
            // The handler is wired before ShowDialog, so the OK click runs while the modal dialog
            // is still showing. Execute reports Succeeded whatever the handler did.
            f1.btnOk.Click += new EventHandler(Ok_Click);
            f1.ShowDialog();

            return Result.Succeeded;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            bool res = true;

            // Ten of the names read below must be non-empty. The two values for ceiling-space
            // fittings and column finishing are not checked and may be empty.
            GARDELIX.Config Config = new GARDELIX.Config("");
            //Параметр отделки
            string parParamForValue = Config.Read("FrmSettingFinishingPar1", "");
            string parParamForValueRoomsException = Config.Read("FrmSettingFinishingPar3", "");
            string parParamForValueRoomsExceptionForRoomsName = Config.Read("FrmSettingFinishingPar4", "");
            string parsectionname = Config.Read("FrmSettingFinishingPar5", "");
            //Экспликация полов
            string patameterfloorriegelname = Config.Read("FrmSettingFinishingPar6", "");
            //Экспликация потолков
            string parCeilParamForValue = Config.Read("FrmSettingFinishingPar8", "");
            string parCeilceilingriegelname = Config.Read("FrmSettingFinishingPar10", "");
            //Экпликация стен
            string wall_riegelname = Config.Read("FrmSettingFinishingPar7", "");
            string wallvariant = Config.Read("FrmSettingFinishingPar9", "");
            string sectionvariant = Config.Read("FrmSettingFinishingPar11", "");

            string NameForFitting = Config.Read("FrmSettingFinishingcbxValueForCeilingSpace", "");
            string NameForCdrywall = Config.Read("FrmSettingFinishingcbxValueForFinishingColumns", "");

            // If any required name is missing, the settings form opens and nothing is written; the
            // user must click OK again afterwards.
            if ((parParamForValue == "") || (wall_riegelname == "") || (wallvariant == "") || (sectionvariant == "")
            || (patameterfloorriegelname == "") || (parCeilParamForValue == "") || (parCeilceilingriegelname == "")
            || (parParamForValueRoomsException == "") || (parParamForValueRoomsExceptionForRoomsName == "") || (parsectionname == ""))
            {
                MessageBox.Show(TR.GT("Сперва необходимо выбрать параметры в настройках"));
                f2 = new FrmArchSetting(doc, "Список помещений");
                f2.ShowDialog();
            }
            else
            {
                razdelitel = f1.textBox1.Text;
                // Section mode needs a parameter name, because that name is looked up on every
                // element to build the grouping keys.
                if (f1.chbxrbtSection.Checked)
                {
                    if (string.IsNullOrEmpty(f1.cbxParametersRooms.Text))
                    {
                        MessageBox.Show(TR.GT("Не выбран параметр секции!"));
                        return;
                    }
                }
                // All writes share this one transaction. Each early return below leaves the using
                // block without Commit, so Revit rolls back whatever earlier calls already set.
                using (Transaction t = new Transaction(doc))
                {
                    t.Start("BriraRel" + TR.GT(" Сбор списка помещений для отделки"));
                    
                    // Only placed instances are collected; type elements are excluded.
                    List<Element> floors = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Floors).WhereElementIsNotElementType().ToElements().ToList();
                    List<Element> ceilings = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Ceilings).WhereElementIsNotElementType().ToElements().ToList();
                    List<Element> walls = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Walls).WhereElementIsNotElementType().ToElements().ToList();

                    // Per-level mode splits each category by level, so values are only combined
                    // among elements on the same level. Walls use their base constraint, and
                    // floors and ceilings their level parameter; elements lacking that parameter
                    // are skipped.
                    if (f1.rbt1.Checked)
                    {
                        List<ElementId> levelsWalls = walls.Where(x => x.get_Parameter(BuiltInParameter.WALL_BASE_CONSTRAINT) != null).Select(x => x.get_Parameter(BuiltInParameter.WALL_BASE_CONSTRAINT).AsElementId()).Distinct().ToList();
                        List<Element> wall = walls.Where(x => x.get_Parameter(BuiltInParameter.WALL_BASE_CONSTRAINT) != null).Select(x => x).ToList();

                        foreach (ElementId levId in levelsWalls)
                        {
                            List<Element> wallsFromLevel = wall.Where(x => x.get_Parameter(BuiltInParameter.WALL_BASE_CONSTRAINT).AsElementId() == levId).Select(x => x).ToList();
                            
                            // Three passes run over the same walls. Each pass selects the types
                            // whose type parameter equals a different configured value, gathers
                            // from one parameter and writes to another.
                            res = WriteAssemlyRoomForUniqueTypes(wallsFromLevel, parParamForValue, parParamForValueRoomsException, patameterfloorriegelname, wall_riegelname);
                            if (!res) return;

                            //Для раздела Отделка крепления потолочного пространства
                            res = WriteAssemlyRoomForUniqueTypes(wallsFromLevel, parParamForValue, NameForFitting, patameterfloorriegelname, wall_riegelname);
                            if (!res) return;
                            
                            //Для раздела Отделка утепление колонн каркасом и др.
                            res = WriteAssemlyRoomForUniqueTypes(wallsFromLevel, parParamForValue, NameForCdrywall, patameterfloorriegelname, wall_riegelname);
                            if (!res) return;
                        }

                        List<ElementId> levelsFloors = floors.Where(x => x.get_Parameter(BuiltInParameter.LEVEL_PARAM) != null).Select(x => x.get_Parameter(BuiltInParameter.LEVEL_PARAM).AsElementId()).Distinct().ToList();
                        List<Element> floor = floors.Where(x => x.get_Parameter(BuiltInParameter.LEVEL_PARAM) != null).Select(x => x).ToList();
                        foreach (ElementId levId in levelsFloors)
                        {
                            List<Element> floorsFromLevel = floor.Where(x => x.get_Parameter(BuiltInParameter.LEVEL_PARAM).AsElementId() == levId).Select(x => x).ToList();
                            
                            // Floors get two passes: room exceptions written into the wall-variant
                            // parameter, then sections written into the section-variant parameter.
                            res = WriteAssemlyRoomForUniqueTypes(floorsFromLevel, parParamForValue, parParamForValueRoomsExceptionForRoomsName, parCeilParamForValue, wallvariant);
                            if (!res) return;
                            res = WriteAssemlyRoomForUniqueTypes(floorsFromLevel, parParamForValue, parsectionname, parCeilceilingriegelname, sectionvariant);
                            if (!res) return;
                        }

                        List<ElementId> levelsCeilings = ceilings.Where(x => x.get_Parameter(BuiltInParameter.LEVEL_PARAM) != null).Select(x => x.get_Parameter(BuiltInParameter.LEVEL_PARAM).AsElementId()).Distinct().ToList();
                        List<Element> ceiling = ceilings.Where(x => x.get_Parameter(BuiltInParameter.LEVEL_PARAM) != null).Select(x => x).ToList();
                        foreach (ElementId levId in levelsCeilings)
                        {
                            List<Element> ceilingsFromLevel = ceiling.Where(x => x.get_Parameter(BuiltInParameter.LEVEL_PARAM).AsElementId() == levId).Select(x => x).ToList();
                            
                            res = WriteAssemlyRoomForUniqueTypes(ceilingsFromLevel, parParamForValue, parParamForValueRoomsExceptionForRoomsName, parCeilParamForValue, wallvariant);
                            if (!res) return;
                            res = WriteAssemlyRoomForUniqueTypes(ceilingsFromLevel, parParamForValue, parsectionname, parCeilceilingriegelname, sectionvariant);
                            if (!res) return;
                            // The third ceiling pass reuses the fitting value and reads the floor
                            // parameter name, as the wall passes do, but writes into the
                            // section-variant parameter.
                            res = WriteAssemlyRoomForUniqueTypes(ceilingsFromLevel, parParamForValue, NameForFitting, patameterfloorriegelname, sectionvariant);
                            if (!res) return;
                        }
                        

                    }
                    // Whole-model mode groups across all levels and processes only walls and
                    // floors; the collected ceilings are not passed here.
                    if (f1.rbt2.Checked)
                    {
                        res = WriteAssemlyRoomForUniqueTypes(walls, parParamForValue, parParamForValueRoomsException, patameterfloorriegelname, wall_riegelname);
                        if (!res) return;
                        res = WriteAssemlyRoomForUniqueTypes(walls, parParamForValue, NameForFitting, patameterfloorriegelname, wall_riegelname);
                        if (!res) return;
                        res = WriteAssemlyRoomForUniqueTypes(walls, parParamForValue, NameForCdrywall, patameterfloorriegelname, wall_riegelname);
                        if (!res) return;
                        res = WriteAssemlyRoomForUniqueTypes(floors, parParamForValue, parParamForValueRoomsExceptionForRoomsName, parCeilParamForValue, wallvariant);
                        if (!res) return;
                        res = WriteAssemlyRoomForUniqueTypes(floors, parParamForValue, parsectionname, parCeilceilingriegelname, sectionvariant);
                        if (!res) return;
                    }


                    // The confirmation appears before Commit runs. It also appears when neither
                    // mode is selected and nothing was written.
                    System.Windows.Forms.MessageBox.Show(TR.GT("Список помещений записан в отделочные элементы"));
                    t.Commit();
                }
            }
        }

        /// <summary>
        /// parType names a type parameter, and an element is used only when that parameter equals
        /// parTypeValue. From the selected elements it reads parParamForValue, and it writes the
        /// group's joined result into parParamForAssembly. It returns false after showing a message
        /// on the first missing or read-only parameter; elements already written stay changed until
        /// the caller's transaction is discarded.
        /// </summary>
        private bool WriteAssemlyRoomForUniqueTypes(IList<Element> AllElements, string parType, string parTypeValue, string parParamForValue, string parParamForAssembly)
        {
            // Unless the localized all-phases entry is chosen, only elements whose creation phase
            // name equals the combo text are kept; elements without that parameter drop out.
            if (f1.cbxStadia.Text != TR.GT("Все стадии"))
            {
                //Если выбрана конкретная стадия в комбобоксе
                AllElements = AllElements.Where(x =>
                    x.get_Parameter(BuiltInParameter.PHASE_CREATED) != null &&
                    x.get_Parameter(BuiltInParameter.PHASE_CREATED).AsValueString() == f1.cbxStadia.Text).ToList();
            }

            bool res = true;

            List<Element> listoftype = new List<Element>();
            List<string> listforsort = new List<string>();
            List<string> listoftypeval = new List<string>();

            // The first pass builds the grouping keys and, for matching elements, captures the
            // value to be joined.
            foreach (Element e in AllElements)
            {
                Element E_type = doc.GetElement(e.GetTypeId());
                if (E_type != null)
                {
                    string type = "";
                    if (f1.chbxrbtSection.Checked)
                    {
                        string section = "";
                        // A missing or empty section value falls back to the plain type key, so
                        // such elements group with all others of that type.
                        if (e.GetParameters(f1.cbxParametersRooms.Text).Count != 0) section = e.GetParameters(f1.cbxParametersRooms.Text).First().AsString();
                        if (string.IsNullOrEmpty(section)) type = E_type.Id.ToString();
                        else type = E_type.Id.ToString() + "_" + section;
                    }
                    else
                        type = E_type.Id.ToString();

                    // A key is recorded for every typed element, even when its type does not match
                    // below. Such keys later find no elements and write nothing.
                    if(!listforsort.Contains(type))
                        listforsort.Add(type);


                    IList<Parameter> typeparam = E_type.GetParameters(parType);

                    // A type lacking the selector parameter aborts the whole call, not just this
                    // element.
                    if (typeparam == null || typeparam.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(TR.GT("У типа ") + E_type.Name + TR.GT(" не найден параметр ") + parType);
                        res = false; return res;
                    }

                    string paramvalue = typeparam[0].AsString();

                    // This is an exact, case-sensitive string comparison.
                    if (paramvalue == parTypeValue)
                    {
                        if (e.GetParameters(parParamForValue).Count != 0)
                        {
                            Parameter param = e.GetParameters(parParamForValue).First();
                            if (param != null)
                            {
                                // listoftype and listoftypeval stay parallel: index i in one
                                // belongs to index i in the other, which the second pass relies
                                // on.
                                listoftype.Add(e);
                                listoftypeval.Add(param.AsString());
                            }
                        }
                        else
                        {
                            // An element of a matching type without the value parameter aborts the
                            // whole call.
                            System.Windows.Forms.MessageBox.Show(TR.GT("У элемента ") + e.Id.ToString() + TR.GT("не был найден параметр ") + parParamForValue);
                            res = false; return res;
                        }
                    }
                }
            }


            // For each key, every collected element is re-keyed and compared, so the work grows
            // with the number of keys times the number of collected elements.
            foreach (string type in listforsort)
            {
                List<Element> ele = new List<Element>();
                List<string> str = new List<string>();
                

                for (int i = 0; i < listoftype.Count; i++)
                {
                    Element element = listoftype[i];
                    Element E_type = doc.GetElement(element.GetTypeId());

                    string typev = "";
                    if (f1.chbxrbtSection.Checked)
                    {
                       
                        string section = "";
                        // Unlike the first pass, a missing section parameter here aborts the call.
                        // Only elements that passed the type filter reach this point.
                        if (element.GetParameters(f1.cbxParametersRooms.Text).Count != 0) section = element.GetParameters(f1.cbxParametersRooms.Text).First().AsString();
                        else
                        {
                            MessageBox.Show(TR.GT("У элемента ") + element.Id.ToString() + TR.GT("не был найден параметр ") + f1.cbxParametersRooms.Text);
                            res = false; return res;
                        }
                        
                        if (string.IsNullOrEmpty(section)) typev = E_type.Id.ToString();
                        else typev = E_type.Id.ToString() + "_" + section;


                    }
                    else
                        typev = E_type.Id.ToString();


                    if (typev == type)
                    {
                        string paramvalue = listoftypeval[i];

                        ele.Add(element);

                        // Duplicate values are kept once, so shared room values appear a single
                        // time in the joined text.
                        if (!str.Contains(paramvalue))
                        {
                            str.Add(paramvalue);
                        }

                    }
                }

                // For example, key 4521 with elements A, B and C holding 101, 102 and 101 gives
                // str [101, 102]. With the separator ", ", each of A, B and C receives "101, 102".
                // Null values join as empty text.
                str.Sort();

                var valuestr = string.Join(razdelitel, str.ToArray());
                foreach (Element e in ele)
                {
                    if (e.GetParameters(parParamForAssembly).Count != 0)
                    {
                        Parameter param = e.GetParameters(parParamForAssembly).First();
                        // A read-only target stops the call at this element; earlier elements of
                        // this and previous groups already hold their new values.
                        if (param.IsReadOnly)
                        {
                            MessageBox.Show(TR.GT("У элемента ") + e.Id.ToString() + TR.GT(" нельзя записать значение в параметр ") + parParamForAssembly);
                            res = false; return res;
                        }
                        if (param != null) param.Set(valuestr);
                    }
                    else
                    {
                        MessageBox.Show(TR.GT("У элемента ") + e.Id.ToString() + TR.GT("не был найден параметр ") + parParamForAssembly);
                        res = false; return res;
                    }
                }
                
            }


            // Reached only when every group was written without a missing or read-only parameter.
            return res;
        }
    }
}
