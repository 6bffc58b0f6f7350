/*
 * Runs inside Revit as a manual-transaction command that edits the open family document through a
 * Windows Forms dialog. Execute checks the integer from Torrefen.LicWorker.IsLicValid, records a
 * usage row, collects shared parameter, family type and family parameter names into the dialog,
 * and then hooks its buttons to the private handlers. While the dialog is modal, each click runs
 * one handler against the shared doc and f1 fields. The handlers delete, convert, rename or clear
 * the checked items, and each does so in its own transaction, so every click commits separately.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Newtonsoft.Json;

namespace SolraTro
{
    [Transaction(TransactionMode.Manual)]
    public class ProcessingParameter : IExternalCommand
    {
        /// <summary>
        /// Set in Execute before the dialog opens; the button handlers depend on doc and f1 already
        /// holding this command's document and form.
        /// </summary>
        private UIDocument uidoc;
        Autodesk.Revit.DB.Document doc;
        FrmProcessingParameter f1;
        /// <summary>
        /// Builds and shows the dialog, and all real work happens in the click handlers while
        /// ShowDialog blocks. A document that fails either gate below never reaches the form.
        /// </summary>
        public Result Execute(ExternalCommandData commandData,
            ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;
            string pluginname = "DorriTia_Bim";
            int ret = Torrefen.LicWorker.IsLicValid(pluginname);
            // Only the results 1, -1, 2 and 3 let the command go on. Any other value, for example
            // 0, opens the FActivateN dialog and ends the command as Cancelled.
            if (Math.Abs(ret) != 1 && ret != 2 && ret != 3)
            {
                Torrefen.FActivateN f = new Torrefen.FActivateN(pluginname);
                f.ShowDialog();
                f.Dispose();
                return Result.Cancelled;
            }

            // One row is saved on each run that passes the gate, carrying today's date and a count
            // of 1, even if the document then turns out to be a project.
            ElriBex.StatPlugin sp = new ElriBex.StatPlugin();
            sp.dat = DateTime.Now.Date;
            sp.cnt = 1;
            sp.pluginname = "5.BIM: Обработка типов и параметров";
            ElriBex.DBStat.SaveStatPlugin(sp);

            // The handlers work through FamilyManager, so project documents are refused here. The
            // command still returns Succeeded rather than Cancelled.
            if (doc.IsFamilyDocument == false)
            {
                MessageBox.Show(TR.GT("Плагин не работает в документе проекта, перейдите в документ семейства"), TR.GT("Сообщение"));
                return Result.Succeeded;
            }

            //Параметры типа
            List<ParameterElement> lParSharedParameters = new FilteredElementCollector(doc).OfClass(typeof(SharedParameterElement)).ToElements().Select(x => (ParameterElement)x).ToList();
            // Shared parameters are listed by their definition names, which is also how the
            // handlers look them up again later.
            List<string> SharedParameterNames = lParSharedParameters.Select(x => x.GetDefinition().Name).ToList();

            //Список типов
            FamilyManager familyMgr = doc.FamilyManager;
            FamilyTypeSet famTypes = familyMgr.Types;
            // Every type name is kept except one made of a single space character.
            List<string> FamilyTypeNames = famTypes.Cast<FamilyType>().Where(x => x.Name != " ").Select(x => x.Name).ToList();

            //Параметры семейства        
            List<ParameterElement> famPars = new FilteredElementCollector(doc).OfClass(typeof(ParameterElement)).ToElements().Select(x => (ParameterElement)x).ToList();
            // Keeps only ParameterElements that are not shared and have a null Category. The
            // result fills the family parameter checklist.
            List<string> famParamNames = famPars.Where(x => (!(x is SharedParameterElement)) && (x.Category == null)).Select(x => x.Name).ToList();

            //сортируем списки
            SharedParameterNames.Sort();
            // All three lists go to the form sorted, so the checklists show names in alphabetical
            // order.
            FamilyTypeNames.Sort();
            famParamNames.Sort();

            f1 = new FrmProcessingParameter(SharedParameterNames, FamilyTypeNames, famParamNames);
            // btnOk deletes the checked items. btnTOFamPar converts shared parameters and keeps
            // the originals. btnToFamilyParameter converts them and also deletes the originals.
            f1.btnOk.Click += Delete;
            f1.btnTOFamPar.Click += ToFamilyParameter;
            f1.btnToFamilyParameter.Click += ToFamilyParameterAndDelete;

            f1.btnRename.Click += ToRename;
            f1.btnClearValue.Click += Clear;
            f1.ShowDialog();

            return Result.Succeeded;
        }

        /// <summary>
        /// Runs three deletion passes in one transaction: checked shared parameters, then checked
        /// types, then checked family parameters. A failure in the first two passes does not stop
        /// the rest.
        /// </summary>
        private void Delete(object sender, EventArgs e)
        {
            
            using (Transaction transaction = new Transaction(doc))
            {
                transaction.Start("DorriTia_Bim" + TR.GT(" Удаление параметров"));
                FamilyManager familyMgr = doc.FamilyManager;

                List<string> ListSelectedParameters = f1.cbxSharedParameters.CheckedItems.Cast<string>().ToList(); //Load  - check list items selected
                // Selected names are matched against each shared parameter's definition name, and
                // the matching element ids are collected.
                List<Autodesk.Revit.DB.ElementId> ParameterIds = new FilteredElementCollector(doc).OfClass(typeof(SharedParameterElement)).ToElements().ToList()
                    .Where(x => x is Autodesk.Revit.DB.ParameterElement && ListSelectedParameters.Contains(((ParameterElement)x).GetDefinition().Name)).Select(x => ((ParameterElement)x).Id).ToList();

                foreach (ElementId id in ParameterIds)
                {
                    try
                    {
                        doc.Delete(id);
                    }
                    catch
                    {
                        // A failed delete shows the name and id of that parameter and moves on to
                        // the next id, without rolling back the transaction.
                        MessageBox.Show("Не удалось удалить параметр " + doc.GetElement(id).Name + " с ID " + id.ToString());
                    }
                }

                FamilyTypeSet famTypes = familyMgr.Types;
                List<string> ListCheckListTypes = f1.cbx2.CheckedItems.Cast<string>().ToList();

                // Types are matched by name. Null types and types with a null name are filtered
                // out before the name lookup.
                List<FamilyType> delTypes =
                     famTypes.Cast<FamilyType>().ToList()
                                 .Where(x => x != null && x.Name != null && ListCheckListTypes.Contains(x.Name))
                                 .Select(x => x).ToList();

                foreach (FamilyType type in delTypes)
                {
                    // DeleteCurrentType only acts on the current type, so each type must be made
                    // current first. Errors from the delete are swallowed.
                    familyMgr.CurrentType = type;
                    try
                    {
                        familyMgr.DeleteCurrentType();
                    }
                    catch
                    { 
                    }
                }

                List<string> ListСheckListFamilyParameters = f1.cbxParameters.CheckedItems.Cast<string>().ToList();
                List<FamilyParameter> delFamPars =
                    familyMgr.Parameters.Cast<FamilyParameter>().ToList()
                                .Where(x => x != null && x.Definition.Name != null && ListСheckListFamilyParameters.Contains(x.Definition.Name))
                                .Select(x => x).ToList();
                // Family parameters are matched by definition name against the family checklist
                // and removed through FamilyManager, not doc.Delete.
                foreach (FamilyParameter fampar in delFamPars)
                    familyMgr.RemoveParameter(fampar);

                transaction.Commit();

                
            }
        }

        private void ToFamilyParameterAndDelete(object sender, EventArgs e)
        {
            ConvertSharadParTOFamPar(true);
        }
        private void ToFamilyParameter(object sender, EventArgs e)
        {
            ConvertSharadParTOFamPar(false);
        }
        /// <summary>
        /// Turns each checked shared parameter into a family parameter with the same group and
        /// instance setting, named prefix + name + suffix from tbx3 and tbx4. When deletePar is
        /// true, it then deletes the element whose id the original parameter held.
        /// </summary>
        private void ConvertSharadParTOFamPar(bool deletePar)
        {

            using (Transaction transaction = new Transaction(doc))
            {
                transaction.Start("DorriTia_Bim" + TR.GT(" Переноc в параметр семейства"));

                List<string> ListSelectedParameters = f1.cbxSharedParameters.CheckedItems.Cast<string>().ToList(); //Load  - check list items selected
                string prefix = f1.tbx3.Text;
                string suffix = f1.tbx4.Text;
                List<string> familyParametersList1 = new List<string>();
                FamilyManager familyMgr = doc.FamilyManager;

                List<FamilyParameter> lfamFamPars = familyMgr.Parameters.Cast<FamilyParameter>().ToList();
                // Any FamilyParameter whose name matches a checked shared name is picked, so a
                // same-named parameter would be picked as well.
                List<FamilyParameter> delPars = lfamFamPars.Where(x => ListSelectedParameters.Contains(x.Definition.Name)).Select(x => x).ToList();
                foreach (FamilyParameter famPar in delPars)
                {
                    bool isInstance = famPar.IsInstance;
                    BuiltInParameterGroup pgroup = famPar.Definition.ParameterGroup;
                    string parName = famPar.Definition.Name;
                    FamilyParameter refamPar = null;
                    try
                    {
                        // Example: parameter "Width" with prefix "A_" and suffix "" becomes
                        // "A_Width".
                        refamPar = familyMgr.ReplaceParameter(famPar, prefix + parName + suffix, pgroup, isInstance);

                    }
                    catch
                    {
                        // If the first ReplaceParameter throws, it is retried with "_ЗАМЕНА"
                        // appended, and a rename back to the plain target is attempted. If that
                        // rename fails, the appended name stays.
                        refamPar = familyMgr.ReplaceParameter(famPar, prefix + parName + suffix + "_ЗАМЕНА", pgroup, isInstance);
                        try
                        {
                            familyMgr.RenameParameter(refamPar, prefix + parName + suffix);
                        }
                        catch
                        { }

                    }

                    // Regenerates the document so the replaced parameter is up to date before it
                    // is renamed and before the optional delete.
                    doc.Regenerate();
                    //Замена части имени параметра
                    if (!String.IsNullOrEmpty(f1.tbx1.Text))
                    {
                        // When tbx1 is not empty, this rename replaces the prefix and suffix name
                        // with the original name after the tbx1 to tbx2 substitution. Example:
                        // "Width" with tbx1 "Wid" and tbx2 "Len" ends as "Length", even when a
                        // prefix was given.
                        string replacedName = parName.Replace(f1.tbx1.Text, f1.tbx2.Text);
                        familyMgr.RenameParameter(refamPar, replacedName);
                    }

                    if (deletePar) doc.Delete(famPar.Id);
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Renames each checked family parameter and each checked type to prefix + name + suffix,
        /// after replacing the tbx1 text with the tbx2 text in the name. A name that appears in
        /// several places is renamed wherever it matches.
        /// </summary>
        private void ToRename(object sender, EventArgs e)
        {
            using (Transaction transaction = new Transaction(doc))
            {
                transaction.Start("DorriTia_Bim" + TR.GT(" Переименование"));
                var checkedParameters = f1.cbxParameters.CheckedItems;
                var checkedTypes = f1.cbx2.CheckedItems;
                string prefix = f1.tbx3.Text;
                string suffix = f1.tbx4.Text;
                string partName = f1.tbx1.Text;
                string repartName = f1.tbx2.Text;
                FamilyManager familyMgr = doc.FamilyManager;
                FamilyParameterSet parameterSet = familyMgr.Parameters;//Load the FamilyParameterSet
                FamilyTypeSet famTypes = familyMgr.Types;
                foreach (string item in checkedParameters)
                {
                    foreach (FamilyParameter parameter in parameterSet)//Iterate through the FamilyParameterSet
                    {
                        if (parameter.Definition.Name == item)//Check the name of the parameter
                        {
                            string newName = "";
                            try
                            {
                                // string.Replace throws when partName is empty, so the catch keeps
                                // the name unchanged. Example: "Height" with tbx1 empty, prefix
                                // "X_" and suffix "_1" becomes "X_Height_1".
                                newName = parameter.Definition.Name.Replace(partName, repartName);
                            }
                            catch
                            {
                                newName = parameter.Definition.Name;
                            }
                            familyMgr.RenameParameter(parameter, prefix + newName + suffix);
                        }
                    }
                }
                foreach (string item in checkedTypes)
                {
                    foreach (FamilyType famtype in famTypes)
                    {
                        if (famtype.Name == item)
                        {
                            // RenameCurrentType only renames the current type, so the matched type
                            // is made current before its new name is built.
                            familyMgr.CurrentType = famtype;
                            string newName = "";
                            try
                            {
                                newName = famtype.Name.Replace(partName, repartName);
                            }
                            catch
                            {
                                newName = famtype.Name;
                            }
                            familyMgr.RenameCurrentType(prefix + newName + suffix);
                        }
                    }
                }
                transaction.Commit();
            }
        }
        /// <summary>
        /// For each checked type, makes that type current and resets every parameter whose name is
        /// checked in either parameter list. Text values become "", Integer and Double values
        /// become 0, and other storage types are left as they are.
        /// </summary>
        private void Clear(object sender, EventArgs e)
        {
            using (Transaction transaction = new Transaction(doc))
            {
                transaction.Start("DorriTia_Bim" + TR.GT(" Очистка параметров"));
                FamilyManager familyMgr = doc.FamilyManager;
                FamilyTypeSet famTypes = familyMgr.Types;
                FamilyParameterSet familyParameterSet = familyMgr.Parameters;
                System.Collections.IList checkListItemTypes = f1.cbx2.CheckedItems;
                System.Collections.IList checkListItemSaraedParams = f1.cbxSharedParameters.CheckedItems;
                System.Collections.IList checkListItemFamilyParams = f1.cbxParameters.CheckedItems;
                // The outer try wraps a whole type, so an exception that escapes one type skips
                // only the rest of that type.
                foreach (FamilyType famType in famTypes)
                {
                    try
                    {
                        foreach (string item in checkListItemTypes)
                        {
                            if (famType.Name == item)
                            {
                                familyMgr.CurrentType = famType;
                                foreach (FamilyParameter parameter in familyParameterSet)//Iterate through the FamilyParameterSet
                                {
                                    foreach (string item2 in checkListItemSaraedParams)
                                    {
                                        if (parameter.Definition.Name == item2)//Check the name of the parameter
                                        {
                                            try
                                            {
                                                // A parameter that has a formula gets its formula
                                                // removed first, so the plain value can be set on
                                                // it. Per-parameter errors are swallowed.
                                                if (parameter.Formula == null)
                                                {
                                                    if (parameter.StorageType == StorageType.String) familyMgr.Set(parameter, "");
                                                    if (parameter.StorageType == StorageType.Integer) familyMgr.Set(parameter, 0);
                                                    if (parameter.StorageType == StorageType.Double) familyMgr.Set(parameter, 0);
                                                }
                                                else
                                                {
                                                    familyMgr.SetFormula(parameter, null);
                                                    if (parameter.StorageType == StorageType.String) familyMgr.Set(parameter, "");
                                                    if (parameter.StorageType == StorageType.Integer) familyMgr.Set(parameter, 0);
                                                    if (parameter.StorageType == StorageType.Double) familyMgr.Set(parameter, 0);
                                                }
                                            }
                                            catch
                                            { }
                                        }
                                    }
                                    // Local parameters get the same reset, so a name that is
                                    // checked in both lists is reset twice.
                                    foreach (string item2 in checkListItemFamilyParams)
                                    {
                                        if (parameter.Definition.Name == item2)//Check the name of the parameter
                                        {
                                            try
                                            {
                                                if (parameter.Formula == null)
                                                {
                                                    if (parameter.StorageType == StorageType.String) familyMgr.Set(parameter, "");
                                                    if (parameter.StorageType == StorageType.Integer) familyMgr.Set(parameter, 0);
                                                    if (parameter.StorageType == StorageType.Double) familyMgr.Set(parameter, 0);
                                                }
                                                else
                                                {
                                                    // For local parameters the formula is cleared with
                                                    // null, as above for shared ones.
                                                    familyMgr.SetFormula(parameter, null);
                                                    if (parameter.StorageType == StorageType.String) familyMgr.Set(parameter, "");
                                                    if (parameter.StorageType == StorageType.Integer) familyMgr.Set(parameter, 0);
                                                    if (parameter.StorageType == StorageType.Double) familyMgr.Set(parameter, 0);
                                                }
                                            }
                                            catch
                                            { }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // The transaction is committed even when some of the sets above failed silently,
                // which keeps the values that did succeed.
                transaction.Commit();
            }
        }
    }
}
