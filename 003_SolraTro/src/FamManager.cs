/*
 * Revit external command that, in a family document, lets the user change whether each
 * non-built-in family parameter is type or instance and which parameter group it sits in. Execute
 * checks the license result, logs the call and opens FrmFamilyManager with the document, whose OK
 * button runs Ok_Click. Ok_Click matches each parameter to a grid row by name, switches
 * type/instance through FamilyManager, and hands group changes to MoveParameter. MoveParameter
 * points Revit at a temporary shared parameter file while it regroups, then restores the user's
 * file path.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using System.Linq;
using TaskDialog = Autodesk.Revit.UI.TaskDialog;
using System.Windows.Forms;
using Torrefen;
using RA = Autodesk.Revit;
using CurveLoop = Autodesk.Revit.DB.CurveLoop;
using ElriBex;

namespace SolraTro
{
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class FamManager : Autodesk.Revit.UI.IExternalCommand
    {
        private UIDocument uidoc;
        private Document doc;
        private FrmFamilyManager f1;
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication app = commandData.Application;
            uidoc = app.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application rvtApp = app.Application;
            doc = uidoc.Document;
            string appname = "DorriTia_Bim";
            int isLicValid = Torrefen.LicWorker.IsLicValid(appname);
            // Results -1, 1, 2 and 3 let the command run; any other value opens the activation
            // form and ends with Failed.
            if (Math.Abs(isLicValid) != 1 && isLicValid != 2 && isLicValid != 3)
            {
                FActivateN f1 = new FActivateN(appname); f1.ShowDialog(); f1.Dispose(); return Result.Failed;
            }
            //регистрация вызова приложения
            ElriBex.StatPlugin stplugin = new StatPlugin();
            stplugin.dat = DateTime.Now.Date; stplugin.cnt = 1;
            stplugin.pluginname = "5.BIM: Family Manager";
            ElriBex.DBStat.SaveStatPlugin(stplugin);
            if (!doc.IsFamilyDocument)
            {
                MessageBox.Show(TR.GT("Плагин не работает в документе проекта, перейдите в документ семейства"), TR.GT("Сообщение")); return Result.Succeeded;
            }

            f1 = new FrmFamilyManager(doc);
            f1.btnOk.Click += Ok_Click;
            f1.ShowDialog();
            return Result.Succeeded;
        }
        private void Ok_Click(object sender, EventArgs e)
        {
            // ToList makes a separate list before the transaction, so the loop walks this snapshot
            // while MoveParameter replaces parameters in the family.
            List<FamilyParameter> infoBefore = doc.FamilyManager.GetParameters().ToList();
            using (Transaction trans = new Transaction(doc))
            {
                trans.Start("DorriTia_Bim" + TR.GT(" Изменение параметров"));
                foreach (FamilyParameter fp in infoBefore)
                {
                    // Only parameters whose built-in id is INVALID are processed; built-in family
                    // parameters are left alone.
                    if ((BuiltInParameter)((InternalDefinition)fp.Definition).BuiltInParameter == BuiltInParameter.INVALID)
                    {
                        bool isfinded = false;
                        for (int i = 0; i < f1.dgv1.RowCount; i++)
                        {
                            // Grid column 0 holds the parameter name, column 1 the group display
                            // name and column 2 the instance flag.
                            string cur_adskname = f1.dgv1.Rows[i].Cells[0].Value as string;
                            if (cur_adskname == fp.Definition.Name)
                            {
                                isfinded = true;
                                bool isinstance = false;
                                // Any text other than "True" in column 2 means a type parameter.
                                if (f1.dgv1.Rows[i].Cells[2].Value.ToString() == "True") isinstance = true;
                                if (fp.IsInstance != isinstance)
                                {
                                    // The kind is switched only when it differs: MakeType when the
                                    // row says type, MakeInstance when it says instance.
                                    if (isinstance == false) doc.FamilyManager.MakeType(fp); if (isinstance) doc.FamilyManager.MakeInstance(fp);
                                }
                                BuiltInParameterGroup cur_gr = BuiltInParameterGroup.INVALID;
                                // validGroupsNames and validGroups are parallel lists, so the name
                                // at index g maps to the group at g; with no matching name cur_gr
                                // stays INVALID and is still compared and passed on as the target
                                // group.
                                for (int g = 0; g < HelpAddParameters.validGroups.Count; g++)
                                {
                                    if (HelpAddParameters.validGroupsNames[g] == f1.dgv1.Rows[i].Cells[1].Value as string) { cur_gr = HelpAddParameters.validGroups[g]; break; }
                                }
                                if (fp.Definition.ParameterGroup != cur_gr) { MoveParameter(fp, fp.Definition.ParameterGroup, cur_gr, doc); }
                            }
                            // The first row with a matching name ends the search; a parameter with
                            // no matching row is not changed.
                            if (isfinded) { break; }
                        }
                    }
                }
                trans.Commit();
            }
        }
        /// <summary>
        /// Moves a family parameter into toGroup by replacing it twice through ReplaceParameter,
        /// each call given toGroup, and returns the final parameter, or null when its data type is
        /// a category.
        /// </summary>
        private FamilyParameter MoveParameter(FamilyParameter fPar, BuiltInParameterGroup fromGroup, BuiltInParameterGroup toGroup, Document doc)
        {
            // The user's shared parameter file path is kept so it can be restored after the
            // temporary file is used.
            string sharedParameterFilename = doc.Application.SharedParametersFilename;

            Definition def = fPar.Definition;
            ForgeTypeId defType = def.GetDataType();
            bool isShared = fPar.IsShared;
            bool isInstance = fPar.IsInstance;
            FamilyParameter TempPar = null;

            string libpath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // An empty newFOP.txt is created on the desktop, overwriting any existing one, and
            // closed before Revit opens it.
            System.IO.FileStream fs = System.IO.File.Create(libpath + "//newFOP.txt");
            fs.Close();
            doc.Application.SharedParametersFilename = libpath + "//newFOP.txt";
            DefinitionFile dfi = doc.Application.OpenSharedParameterFile();
            if (isShared)
            {
                // Parameters whose data type is a category are skipped, leaving TempPar null;
                // Ok_Click ignores the return value.
                if (!Category.IsBuiltInCategory(fPar.Definition.GetDataType()))
                {
                    DefinitionGroup dg = dfi.Groups.Create("Временная");
                    // The external definition copies the name, data type, GUID, UserModifiable and
                    // Visible, so the re-created shared parameter keeps the same identity.
                    ExternalDefinitionCreationOptions defoptions = new ExternalDefinitionCreationOptions(fPar.Definition.Name, fPar.Definition.GetDataType());
                    defoptions.GUID = fPar.GUID;
                    defoptions.UserModifiable = fPar.UserModifiable;
                    defoptions.Visible = (fPar.Definition as InternalDefinition).Visible;
                    Definition spdef1 = dg.Definitions.Create(defoptions);
                    ExternalDefinition spdef1_ = dg.Definitions[fPar.Definition.Name] as ExternalDefinition;
                    // The shared parameter first becomes a family parameter named tempParameter,
                    // then that is replaced by the external definition, so it ends shared again
                    // with its GUID and in toGroup.
                    fPar = doc.FamilyManager.ReplaceParameter(fPar, "tempParameter", toGroup, isInstance);
                    TempPar = doc.FamilyManager.ReplaceParameter(fPar, spdef1_, toGroup, isInstance);
                }
            }
            else
            {
                DefinitionGroup dg = dfi.Groups.Create("Временная");
                if (!Category.IsBuiltInCategory(fPar.Definition.GetDataType()))
                {
                    Definition spdef1 = dg.Definitions.Create(new ExternalDefinitionCreationOptions("Временный параметр", fPar.Definition.GetDataType()));
                    ExternalDefinition spdef1_ = dg.Definitions["Временный параметр"] as ExternalDefinition;
                    // A non-shared parameter is turned into the temporary shared definition, then
                    // back into a family parameter under the name read from def.
                    fPar = doc.FamilyManager.ReplaceParameter(fPar, spdef1_, toGroup, isInstance);
                    TempPar = doc.FamilyManager.ReplaceParameter(fPar, def.Name, toGroup, isInstance);
                }
            }
            // The user's path is restored and the temporary file deleted on every branch,
            // including the skipped category case.
            doc.Application.SharedParametersFilename = sharedParameterFilename;
            System.IO.File.Delete(libpath + "//newFOP.txt");
            return TempPar;
        }
    }
}
