/*
 * Copies chosen family parameters, materials and line patterns from a family document picked in a
 * form into the active family document. Execute checks a value from Torrefen.LicWorker, saves a
 * usage record, turns away project documents, then opens CopyParametersFrm with Ok_Click wired to
 * its OK button. Ok_Click makes every edit inside one transaction. Shared parameters are added
 * from the connected shared parameter file, other parameters are recreated by name, and checked
 * materials and line patterns are copied by element name. The document and form are kept in
 * fields, so Ok_Click relies on Execute having run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;

namespace SolraTro
{
    /// <summary>
    /// Manual mode means Revit opens no transaction for the command, which is why Ok_Click opens
    /// its own.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class CopyParameters : IExternalCommand
    {
        /// <summary>
        /// These fields carry the active document and the form from Execute into the click handler.
        /// </summary>
        UIDocument uidoc;
        Document doc;
        CopyParametersFrm f1;
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            //Проверка на доступ
            Autodesk.Revit.UI.UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;

            string pl = "DorriTia_Bim";
            // Only 1, -1, 2 and 3 let the command go on; any other value shows the FActivateN
            // dialog and cancels.
            int b = Torrefen.LicWorker.IsLicValid(pl);
            if (System.Math.Abs(b) != 1 && b != 2 && b != 3)
            {
                Torrefen.FActivateN lic = new Torrefen.FActivateN(pl);
                lic.ShowDialog();
                lic.Dispose();
                return Result.Cancelled;
            }
            //Конец проверки на доступ
            //------------ Сбор статистики
            ElriBex.StatPlugin sp = new ElriBex.StatPlugin();
            // Each run saves one record with today's date and a count of 1.
            sp.dat = System.DateTime.Now.Date;
            sp.cnt = 1;
            sp.pluginname = "5.BIM: Копия параметров";
            ElriBex.DBStat.SaveStatPlugin(sp);
            //------------ Конец Сбор статистики

            if (!doc.IsFamilyDocument)
            {
                // Project documents are rejected here, yet the command still reports Succeeded
                // rather than Cancelled.
                MessageBox.Show(TR.GT("Плагин не работает в документе проекта, перейдите в документ семейства"), TR.GT("Сообщение"));
                return Result.Succeeded;
            }


            f1 = new CopyParametersFrm(uiapp);

            // The handler is attached before the modal dialog opens, so each OK click runs the
            // copy while the form is still shown.
            f1.btnOk.Click += new System.EventHandler(Ok_Click);
            f1.ShowDialog();
            return Result.Succeeded;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            using (Transaction tr = new Transaction(doc))
            {
                // All parameter, material and line pattern changes share this single transaction
                // and are committed together at the end.
                tr.Start("DorriTia_Bim" + TR.GT(" Копия из семейства"));

                List<Definition> allSharedParameterDefinition = new List<Definition>();
                List<DefinitionGroup> AllDefinitionGroup = new List<DefinitionGroup>();
                // Returning at the next check happens before any edit, so the uncommitted
                // transaction has no changes to keep.
                DefinitionFile myDefinitionFile = doc.Application.OpenSharedParameterFile();
                if (myDefinitionFile == null)
                {
                    MessageBox.Show(TR.GT("Не подключен файл общих параметров. Подключите его пожалуйста!"));
                    return;
                }
                foreach (DefinitionGroup dg in myDefinitionFile.Groups)
                {
                    foreach (Definition d in dg.Definitions)
                    {
                        // Both lists grow in step, so index i in one always matches index i in the
                        // other.
                        allSharedParameterDefinition.Add(d);
                        AllDefinitionGroup.Add(dg);
                    }
                }

                // Параметры
                System.Windows.Forms.CheckedListBox.CheckedItemCollection indexsChecked1 = f1.clbx1.CheckedItems;
                FamilyManager mng = f1.copyParameterSelectDoc.FamilyManager;
                FamilyParameterSet seto = mng.Parameters;
                List<Guid> SPGUIDinTargetDocument = new List<Guid>();
                List<string> NameParametrTargetDocument = new List<string>();

                // The target's shared GUIDs and parameter names are read once here and are not
                // updated as parameters are added below.
                foreach (FamilyParameter fp in doc.FamilyManager.Parameters)
                {
                    if (fp.IsShared)
                    {
                        Guid gui = fp.GUID;
                        SPGUIDinTargetDocument.Add(gui);
                    }
                    NameParametrTargetDocument.Add(fp.Definition.Name);
                }

                foreach (object item in indexsChecked1)
                {
                    // Checked items are compared with source parameter names as strings; an item
                    // that is not a string gives null and matches nothing.
                    string param = item as string;
                    foreach (FamilyParameter fp in seto)
                    { if (param == fp.Definition.Name)
                        { if (fp.IsShared)
                            {
                                int hgj = 0;
                                for (int i = 0; i < allSharedParameterDefinition.Count; i++)
                                {
                                    // Only the first definition in file order with this name is
                                    // used, because of the break below.
                                    if (allSharedParameterDefinition[i].Name == param)
                                    {
                                        // The definition is fetched again from its own group by
                                        // name to get an ExternalDefinition with a GUID.
                                        ExternalDefinition pogname = AllDefinitionGroup[i].Definitions[allSharedParameterDefinition[i].Name] as ExternalDefinition;
                                        // A shared parameter counts as present when its GUID or
                                        // its name is already in the family; in that
                                        // case nothing is added and no message is shown.
                                        if (!SPGUIDinTargetDocument.Contains(pogname.GUID) && !NameParametrTargetDocument.Contains(param))
                                        {
                                            bool booln = fp.IsInstance;
                                            // The new parameter keeps the source's instance or
                                            // type setting and its parameter group.
                                            BuiltInParameterGroup ty = fp.Definition.ParameterGroup;
                                            doc.FamilyManager.AddParameter(pogname, ty, booln);
                                            hgj = 1;
                                        }
                                        break;
                                    }
                                }
                                // hgj stays 0 both when the name is missing from the file and when
                                // the parameter is already present by GUID or name, so either case
                                // shows this message.
                                if (hgj == 0)
                                    MessageBox.Show(TR.GT("Параметр ") + param + TR.GT(" не был найден в подключенном ФОПе. Параметр не будет добавлен!"));
                            }
                            else
                            { if (!NameParametrTargetDocument.Contains(param))
                                { bool fg = fp.IsInstance;
                                    // Non-shared parameters are recreated by name, with the
                                    // source's group turned into a ForgeTypeId and its data type
                                    // copied.
                                    ForgeTypeId db = ParameterUtils.GetParameterGroupTypeId(fp.Definition.ParameterGroup);
                                    ForgeTypeId fg1 = fp.Definition.GetDataType();
                                    doc.FamilyManager.AddParameter(param, db, fg1, fg);
                                }
                                else
                                    MessageBox.Show(TR.GT("Параметр ") + param + TR.GT(" уже существует в семействе. Параметр не будет добавлен!"));
                            }
                        }
                    }
                }

                // Материалы
                System.Windows.Forms.CheckedListBox.CheckedItemCollection indexsChecked2 = f1.clbx2.CheckedItems;
                // Materials are matched to checked names by Name; several source elements with the
                // same name are all copied.
                IList<Element> listMaterial = new FilteredElementCollector(f1.copyParameterSelectDoc).OfClass(typeof(Material)).WhereElementIsNotElementType().ToElements();
                List<ElementId> listKopi = new List<ElementId>();
                foreach (object item in indexsChecked2)
                {
                    string param = item as string;
                    foreach (Element el in listMaterial)
                    {
                        if (param == el.Name) listKopi.Add(el.Id);
                    }
                }
                // CopyElements runs only when something matched, with an identity transform from
                // the selected document into the active one.
                if (listKopi.Count != 0) ElementTransformUtils.CopyElements(f1.copyParameterSelectDoc, listKopi, doc, Autodesk.Revit.DB.Transform.Identity, new CopyPasteOptions());

                // Стили линий
                var indexsChecked3 = f1.clbx3.CheckedItems;
                // Line pattern elements are matched to the third list's checked names in the same
                // way as materials.
                IList<Element> listStyle = new FilteredElementCollector(f1.copyParameterSelectDoc).OfClass(typeof(LinePatternElement)).WhereElementIsNotElementType().ToElements();
                List<ElementId> listStyleKopi = new List<ElementId>();
                foreach (object item in indexsChecked3)
                {
                    string param = item as string;
                    foreach (Element el in listStyle)
                    {
                        if (param == el.Name) listStyleKopi.Add(el.Id);
                    }
                }
                if (listStyleKopi.Count != 0) ElementTransformUtils.CopyElements(f1.copyParameterSelectDoc, listStyleKopi, doc, Autodesk.Revit.DB.Transform.Identity, new CopyPasteOptions());

                // This message appears whenever the handler gets this far, even if some parameters
                // were skipped above, and it shows before the commit.
                MessageBox.Show(TR.GT("Все скопировано!"));
                tr.Commit();
            }
        }
    }
}
