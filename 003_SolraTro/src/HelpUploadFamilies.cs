/*
 * Rewires shared parameters in Revit family documents, walking nested families recursively. A
 * DataGridView drives the choices: each row maps an old parameter name (column 0) to a shared
 * parameter name (column 1) and carries a flag (column 2). SetParameters gathers the names and
 * data types of existing shared parameters, and SetOldStory pre-fills column 1 from a saved
 * mapping string. FamilyAddParameter and FamilyWork descend through editable nested families,
 * convert matched shared parameters into family parameters, then remove flagged ones or add their
 * mapped replacements, and load each edited child back into its parent. Two handlers answer Revit
 * dialogs raised during this work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;


using Autodesk.Revit.Exceptions;


namespace SolraTro
{
    /// <summary>
    /// Stateless helpers; every method receives the documents and the grid it works on as
    /// arguments.
    /// </summary>
    public static class HelpUploadFamilies
    {
        /// <summary>
        /// Appends the name and data type of each shared parameter in FamilyDoc, and recursively in
        /// its editable non-annotation nested families, to the two lists passed in. The lists grow
        /// in step, so index i of OldParametersNames pairs with index i of OldParameters. Only
        /// nested documents or a top document with closeDoc set are closed, and always without
        /// saving.
        /// </summary>
        public static void SetParameters(Document FamilyDoc, List<string> OldParametersNames, List<ForgeTypeId> OldParameters, Document doc, bool closeDoc)
        {

            List<Element> parameters = new FilteredElementCollector(FamilyDoc).OfClass(typeof(SharedParameterElement)).ToList();
            foreach (ParameterElement param in parameters)
            {
                // Duplicates are dropped by name, so the first data type seen for a name is kept.
                // If "Width" appears in the parent and again in a nested family, only the parent's
                // entry is recorded.
                if (!OldParametersNames.Contains(param.GetDefinition().Name))
                {
                    OldParametersNames.Add(param.GetDefinition().Name);
                    OldParameters.Add(param.GetDefinition().GetDataType());
                }
            }
            List<Element> test = new FilteredElementCollector(FamilyDoc).OfClass(typeof(Family)).ToList();
            foreach (Element item in test)
            {
                Family fam = item as Family;
                if (fam.IsEditable && fam.FamilyCategory.CategoryType!=CategoryType.Annotation)
                {
                    // EditFamily is called on the document that owns the nested family, so nested
                    // families are opened through FamilyDoc.
                    Document familyDoc = FamilyDoc.EditFamily(fam);
                    // Passes closeDoc true so each nested copy is closed once its own nested
                    // families have been visited.
                    SetParameters(familyDoc, OldParametersNames, OldParameters, doc, true);
                }
            }
            if (closeDoc) FamilyDoc.Close(false);
        }
        /// <summary>
        /// For each grid row, looks up the data type of the old parameter, then copies a saved
        /// target name into column 1 when that target is a shared definition of the same data type.
        /// </summary>
        public static void SetOldStory(DataGridView dgv1,  List<string> OldParametersNames, List<Definition> AllSharedParametrs, List<ForgeTypeId> OldParameters)
        {

            GARDELIX.Config FileConfig = new GARDELIX.Config("");



            for (int y = 0; y < dgv1.RowCount; y++)
            {
                // This is the default when the row's name is not in OldParametersNames, so unknown
                // names are matched against text parameters.
                ForgeTypeId type = SpecTypeId.String.Text;
                string oldString = dgv1.Rows[y].Cells[0].EditedFormattedValue.ToString();


                for (int ip = 0; ip < OldParametersNames.Count; ip++)
                {
                    string namePar = OldParametersNames[ip];
                    ForgeTypeId typePar = OldParameters[ip];
                    if (namePar == oldString)
                    {
                        type = typePar;
                        break;
                    }

                }


                // The saved value holds "old;new" pairs separated by '!' and is read again for
                // every row. For example, "Width;ADSK_Width!Height;ADSK_Height" gives two pairs,
                // and a row "Width" receives "ADSK_Width" only if that definition has the same
                // data type as Width.
                string str = FileConfig.Read("FrmUploadOpenFamiyFrm", "");
                String[] datafilter1 = str.Split('!');
                List<string> arraySharedParameters = new List<string>();
                foreach (Definition item in AllSharedParametrs)
                {
                    if (item.GetDataType() == type)
                    {
                        arraySharedParameters.Add(item.Name);
                    }
                }

                foreach (string item in datafilter1)
                {
                    // Entries without exactly one ';', including an empty string left by a
                    // trailing '!', are ignored.
                    if (item.Split(';').Length == 2)
                    {
                        string v1 = item.Split(';')[0];
                        string v2 = item.Split(';')[1];

                        if (v1 == oldString)
                        {
                            if (arraySharedParameters.Contains(v2))
                            {

                                // A later matching pair overwrites an earlier one. A row with no
                                // valid match keeps its current column 1 value.
                                dgv1.Rows[y].Cells[1].Value = v2;
                            }
                        }
                    }


                }

            }
        }

        /// <summary>
        /// Answers any task dialog that has a non-empty message, leaving the other dialogs
        /// untouched.
        /// </summary>
        public static void MyDialogBoxShowingEventHandler(object sender, DialogBoxShowingEventArgs args)
        {

            if (args is TaskDialogShowingEventArgs taskArgs)
            {
                if (!string.IsNullOrEmpty(taskArgs.Message))
                {


                    // Tries the results 1, 2, 0, 32 and 8 in that order and stops at the first one
                    // OverrideResult accepts without throwing. If none is accepted, the dialog is
                    // left as it is.
                    try { args.OverrideResult(1); }
                    catch
                    {
                        try { args.OverrideResult(2); }
                        catch
                        {
                            try { args.OverrideResult(0); }
                            catch
                            {
                                try { args.OverrideResult(32); }
                                catch
                                {
                                    try { args.OverrideResult(8); }
                                    catch { }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Declared async void so that it can await; Revit cannot wait for the awaited work or
        /// observe its exceptions.
        /// </summary>
        public  static  async void UiAppOnDialogBoxShowing(object sender, DialogBoxShowingEventArgs args, Autodesk.Revit.ApplicationServices.Application app)
        {

            // TaskDialogShowingEventArgs derives from DialogBoxShowingEventArgs, so the task
            // dialog case has to come first. The second case takes every other dialog.
            switch (args)
            {
                case TaskDialogShowingEventArgs args2:
                    if (args2.DialogId== "TaskDialog_Unresolved_References")
                    {
                        args2.OverrideResult((int)TaskDialogResult.CommandLink2);
                    }
                    break;
                case DialogBoxShowingEventArgs args4:
                    if (args4.DialogId == "Dialog_Revit_DocWarnDialog")
                    {
                        // If ClickOk has not completed yet, the handler returns to Revit at this
                        // await and the rest runs later.
                        await Win32Api.ClickOk(app.VersionNumber);
                    }
                    break;

            }
        }
       

        /// <summary>
        /// Top-level entry for rewriting a family and its nested families. Each editable nested
        /// family is converted, recursively processed and cleaned, then loaded back into familydoc.
        /// When familydoc is the parent, the parent's own shared parameters are cleaned and the
        /// parent may be saved and closed.
        /// </summary>
        public  static void FamilyAddParameter(Document familydoc, Document ParentFamilydoc, DataGridView dgv, Document doc,bool closeDoc)
        {
            List<Element> famitylist = new FilteredElementCollector(familydoc).OfClass(typeof(Family)).ToList();
            foreach (Element item in famitylist)
            {
                Family fam = item as Family;
                // Unlike FamilyWork, annotation families are not excluded here.
                if (fam.IsEditable)
                {
                    Document familyDoc = familydoc.EditFamily(fam);

                    // familyDoc never equals ParentFamilydoc here, so FamilyWork leaves it open,
                    // and the cleanup and LoadFamily below can still use it.
                    FamilyWork(familyDoc, ParentFamilydoc, dgv, doc, true);

                    DeleteOldSharedParameters(familyDoc, dgv, doc);
                    // Loads the edited child back into familydoc, replacing its copy there
                    // according to the answers of the FamilyLoadOptions object.
                    familyDoc.LoadFamily(familydoc, new FamilyLoadOptions());


                }
            }
            // Only a call where both documents are the same cleans the parent itself and may close
            // it with saving.
            if (ParentFamilydoc == familydoc)
            {
                DeleteOldSharedParameters(familydoc, dgv, doc);
                if (closeDoc) ParentFamilydoc.Close(true);
            }





        }
        /// <summary>
        /// Converts familydoc's matched shared parameters, then recurses into each editable
        /// non-annotation nested family and loads it back. Parents are therefore converted before
        /// their children, and children are reloaded bottom-up.
        /// </summary>
        public static void FamilyWork(Document familydoc, Document ParentFamilydoc, DataGridView dgv, Document doc, bool closeDoc)
        {
            familydoc = ConvertAllSharedParametersToFamilyParameter(familydoc, dgv, doc);
            List<Element> famitylist = new FilteredElementCollector(familydoc).OfClass(typeof(Family)).ToList();
            foreach (Element item in famitylist)
            {
                Family fam = item as Family;
                // A failure in one nested family is swallowed, and the loop moves on to the next
                // family.
                try
                {
                    if (fam.IsEditable && fam.FamilyCategory.CategoryType != CategoryType.Annotation)
                    {
                        Document familyDoc = familydoc.EditFamily(fam);

                        FamilyWork(familyDoc, ParentFamilydoc, dgv, doc, true);


                        familyDoc.LoadFamily(familydoc, new FamilyLoadOptions());
                    }
                }
                catch { }

            }
            // The non-short-circuit & evaluates both sides. The save-and-close happens only at the
            // top level with closeDoc set.
            if (ParentFamilydoc == familydoc &  closeDoc) ParentFamilydoc.Close(true);

        }
        /// <summary>
        /// For each shared parameter element, finds the family parameter with the same GUID. When
        /// the grid maps or flags it, that parameter is replaced in place by a non-shared family
        /// parameter. Returns the same document it was given.
        /// </summary>
        public static Document ConvertAllSharedParametersToFamilyParameter(Document familyDoc, DataGridView dgv, Document doc)
        {
            
          

            List<Element> parameters = new FilteredElementCollector(familyDoc).OfClass(typeof(SharedParameterElement)).ToList();
            List<string> newArray = new List<string>();
            FamilyManager fammanager = familyDoc.FamilyManager;
            FamilyParameterSet paramset = fammanager.Parameters;

            foreach (ParameterElement param in parameters)
            {
                SharedParameterElement sparam = param as SharedParameterElement;
                
                FamilyParameter familyPar = null;
                foreach (FamilyParameter item in paramset)
                {
                    if (item.IsShared)
                    {
                        if (item.GUID == ((SharedParameterElement)param).GuidValue)
                        {
                            
                            ExternalDefinition exdef =  GetParameters(item.Definition.Name, dgv, doc);
                            int flag = GetFlagParameterFamily(item.Definition.Name, dgv);
                            
                            using (Transaction t = new Transaction(familyDoc))
                            {
                                
                                t.Start("DorriTia_Bim" + TR.GT (" Замена параметров на параметры семейства"));

                               
                               

                                // Matches that are neither mapped nor flagged still open and
                                // commit a transaction that changes nothing.
                                if (exdef != null || flag == 1)
                                {

                                    bool PB = item.IsInstance;
                                    BuiltInParameterGroup BP = item.Definition.ParameterGroup;
                                    string oldname = item.Definition.Name;
                                    try
                                    {
                                       
                                       // Keeps the old name, parameter group and instance/type
                                       // setting.
                                       familyPar= fammanager.ReplaceParameter(item, oldname, BP, PB);

                                    }
                                    catch
                                    {


                                        // If replacing under the same name throws, the parameter
                                        // is replaced under a suffixed name and then renamed back.
                                        // A failed rename leaves the suffixed name in place.
                                        familyPar = fammanager.ReplaceParameter(item, oldname + "_ЗАМЕНА", BP, PB);

                                        try
                                        {
                                            fammanager.RenameParameter(familyPar, oldname);
                                        }
                                        catch
                                        {
                                        }


                                    }
                                
                                }



                           
                            
                                t.Commit();
                               
                            }
                            
                            

                        }
                    }
                }
            }
            return familyDoc;
        }
        /// <summary>
        /// Walks a snapshot of the shared parameter elements. Flagged ones are deleted. Mapped ones
        /// that match a family parameter by name get the mapped shared parameter added, with a
        /// formula pointing at the old parameter.
        /// </summary>
        public static  void DeleteOldSharedParameters(Document familyDoc, DataGridView dgv, Document doc)
        {
            List<Element> parameters = new FilteredElementCollector(familyDoc).OfClass(typeof(SharedParameterElement)).ToList();
            // Names are captured in the same order as the elements and indexed by the same
            // counter.
            List<string> newArray = parameters.Select(x => x.Name).ToList();

            FamilyManager fammanager = familyDoc.FamilyManager;
            FamilyParameter repairPArameter;

            using (Transaction t = new Transaction(familyDoc))
            {
                t.Start("DorriTia_Bim" + TR.GT (" Удаление общих параметров в семействе"));
                // A temporary text parameter is added in one committed transaction and removed in
                // a second, each followed by a regeneration, so the parameter set is back as it
                // was before any deletion begins.
                repairPArameter = fammanager.AddParameter("Временный параметр BS", GroupTypeId.Data, SpecTypeId.String.Text, true);
                familyDoc.Regenerate();
                t.Commit();
                t.Start("DorriTia_Bim" + TR.GT (" Удаление общих параметров в семействе"));
                familyDoc.FamilyManager.RemoveParameter(repairPArameter);
                familyDoc.Regenerate();
                t.Commit();
            }
            int counter = 0;
            while (counter < parameters.Count)
            {
                Element item = parameters[counter];
                string parameterName = newArray[counter];
                int counti = 0;
                SharedParameterElement param = item as SharedParameterElement;
                FamilyParameterSet paramset = fammanager.Parameters;

                foreach (FamilyParameter fam in paramset)
                {
                    // The flag depends only on the name, so a flagged entry is handled on the
                    // first pass of this loop.
                    int flag = GetFlagParameterFamily(parameterName, dgv);
                    if (flag == 1)
                    {
                        using (Transaction t = new Transaction(familyDoc))
                        {

                            t.Start("DorriTia_Bim" + TR.GT (" Удаление общих параметров в семействе"));

                            // An element that is no longer valid leaves counti at 0, which passes
                            // it to the block after the loop.
                            if (item.IsValidObject)
                            {
                                familyDoc.Delete(item.Id);
                                familyDoc.Regenerate();
                                counti = 1;
                            }

                            t.Commit();
                            break;
                        }

                    }
                    if (fam.Definition.Name == parameterName)
                    {
                        ExternalDefinition exdef = GetParameters(parameterName, dgv, doc);
                        if (exdef != null)
                        {

                            using (Transaction t = new Transaction(familyDoc))
                            {
                                string keey = parameterName;
                                

                                t.Start("DorriTia_Bim" + TR.GT (" Удаление общих параметров в семействе"));
                                
                               
                                bool PB = fam.IsInstance;
                                BuiltInParameterGroup BP = fam.Definition.ParameterGroup;
                                string oldname = fam.Definition.Name;
                                ExternalDefinition exdef1 = GetParameters(parameterName, dgv, doc);
                                

                                // The first transaction commits without changes, and the add runs
                                // in a second transaction.
                                t.Commit();
                                t.Start("DorriTia_Bim" + TR.GT (" Добавление нового параметра и запись формулы"));
                                if (exdef1 != null)
                                {
                                    

                                    try
                                    {
                                       
                                        // The new shared parameter takes the old group and
                                        // instance flag, and its formula references the old name.
                                        // For example, with "Width" mapped to "ADSK_Width",
                                        // ADSK_Width is added with the formula [Width], so it
                                        // follows the converted Width.
                                        FamilyParameter newpPar = fammanager.AddParameter(exdef1, BP, PB);
                                        AddFormula(familyDoc, newpPar, oldname);

                                    }
                                    catch
                                    {
                                        // A failed add is only reported, and counti is still set
                                        // below, so the loop moves on.
                                        MessageBox.Show(TR.GT ("Не удалось добавить в семейство ") + familyDoc.Title + TR.GT(" параметр ") + exdef1.Name + TR.GT (" чтобы заменить его вместо параметра ") + keey);
                                       

                                    }

                                    
                                }

                                counti = 1;

                                

                              

                                t.Commit();
                               
                            }
                        }

                    }
                    if (counti == 1)
                    {
                        break;
                    }
                    

                 
                }

                // Reached when no family parameter has this name, when the set is empty, or when a
                // flagged element was already invalid. Only flagged entries are deleted here, and
                // delete failures are ignored.
                if (counti == 0)
                {

                    int flag = GetFlagParameterFamily(parameterName, dgv);
                    if (flag == 1)
                    {
                        using (Transaction t = new Transaction(familyDoc))
                        {

                            t.Start("DorriTia_Bim" + TR.GT (" Удаление общих параметров в семействе"));

                            try
                            {
                                familyDoc.Delete(item.Id);

                            }
                            catch { }


                            familyDoc.Regenerate();
                            counti = 1;
                            t.Commit();
                            return;
                        }
                      

                    }
                }

                counter++;
            }

        }

        /// <summary>
        /// Returns the shared-parameter-file definition named in column 1 of a row whose column 0
        /// equals oldParameter, or null when no row or definition matches. The file is opened once
        /// for each matching row, and the last match across rows and groups wins.
        /// </summary>
        public static ExternalDefinition GetParameters(string oldParameter, DataGridView dgv1, Document doc)
        {
            ExternalDefinition ExternalParameter = null;
            int a = dgv1.Rows.Count;
            string newPArameter = "";
            for (int i = 0; i < a; i++)
            {
                string cs = dgv1.Rows[i].Cells[0].Value as string;


                if (cs == oldParameter)
                {

                    newPArameter = dgv1.Rows[i].Cells[1].Value as string;

                    DefinitionFile open_shared_parameter_file = doc.Application.OpenSharedParameterFile();
                    foreach (DefinitionGroup group in open_shared_parameter_file.Groups)
                    {
                        foreach (Definition def in group.Definitions)
                        {
                            if (def.Name == newPArameter)
                                ExternalParameter = group.Definitions[newPArameter] as ExternalDefinition;
                        }
                    }
                }
            }
            return ExternalParameter;
        }

        /// <summary>
        /// Returns 1 when a row for the old name holds true in column 2, otherwise 0. A cleared
        /// checkbox that holds false does not count as marked.
        /// </summary>
        public static int GetFlagParameterFamily(string oldParameter, DataGridView dgv1)
        {
            int exrernalFlag = 0;
            int rowscount = dgv1.Rows.Count;
            for (int i = 0; i < rowscount; i++)
            {
                var flagcs = dgv1.Rows[i].Cells[2].Value;
                // The value is compared as text ignoring case, so both a bool true and the string
                // "TRUE" count.
                if (flagcs != null && string.Equals(flagcs.ToString(), bool.TrueString, StringComparison.OrdinalIgnoreCase))
                {
                    string cs = dgv1.Rows[i].Cells[0].Value as string;

                    if (cs == oldParameter)
                    {
                        exrernalFlag = 1;
                        break;
                    }


                   
                }
            }
            return exrernalFlag;
        }
    

        /// <summary>
        /// Gives a family parameter a formula that references another parameter by name, first
        /// making sure the family has a current type for the formula to apply to.
        /// </summary>
        public static void AddFormula(Document doc, FamilyParameter item, string formula)
        {
            doc.Regenerate();
            FamilyManager famman = doc.FamilyManager;
            FamilyType FT = famman.CurrentType;
            FamilyTypeSet FTS = famman.Types;


            // FT.Name is read only when the type set is not empty. Without a type, a new one named
            // after the document title is created and made current.
            if (FTS.IsEmpty || FT.Name == " ")
            {
                FamilyType AddFT = famman.NewType(doc.Title);
                famman.CurrentType = AddFT;
                doc.Regenerate();
            }

            if (item.CanAssignFormula)
            {
                // A name is wrapped in brackets to form a parameter reference; an empty name gets
                // the constant "1".
                if (formula == "")
                    famman.SetFormula(item, "1");
                else
                    famman.SetFormula(item, "[" + formula + "]");
                // A formula read back that begins with "1", as the one set for an empty name, is
                // cleared, so an empty name leaves the parameter without a formula.
                if (item.Formula != null)
                    if (item.Formula.ToString().StartsWith(1.ToString()))
                        famman.SetFormula(item, null);
            }
            

        }

    }
}
