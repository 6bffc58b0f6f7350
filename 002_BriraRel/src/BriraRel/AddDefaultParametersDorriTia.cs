/*
 * Binds sets of shared parameters from a downloaded shared parameter file to Revit categories,
 * then fills the matching fields of the settings form with those parameter names. Each of the
 * three public entry points calls DownloadFOP and points the application's
 * SharedParametersFilename at the downloaded file. It then opens that file, calls AddParam once
 * per parameter with a category list, and restores the previous filename before writing the form
 * fields. AddParam runs its own transaction for each parameter. It either merges categories into
 * an existing binding or creates a new instance or type binding, and for instance bindings it may
 * call SetInstanceParamVaryBetweenGroupsBehaviour. Names pass through TR.GT both when looked up in
 * the file and when written to the form, so the bound name and the form text are produced the same
 * way.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Architecture;
using System.Windows.Forms;
using Autodesk.Revit.UI.Selection;
using System.Windows.Controls;
using Newtonsoft.Json.Linq;

namespace BriraRel
{
    /// <summary>
    /// Stateless static helper: every method receives the Revit document explicitly, and the only
    /// shared state touched is the application-level SharedParametersFilename, which the entry
    /// points switch and then restore.
    /// </summary>
    public static class AddDefaultParametersDorriTia
    {
        /// <summary>
        /// Binds the finishing parameters. The first ten names go to walls, floors and ceilings,
        /// and the rest go to rooms. Three descriptive names on the finish categories are bound as
        /// type parameters, and all others as instance parameters. Revit does not allow a
        /// Transaction to start while another is open, and AddParam starts one per call, so this
        /// must be called outside an open transaction.
        /// </summary>
        public static void AddDefaultParametersForFiniShing(Autodesk.Revit.DB.Document doc, FrmArchSetting f1)
        {
            // DownloadFOP returns the local path whatever the download did, so the File.Exists
            // check is the only thing that decides whether binding proceeds.
            string fop = DownloadFOP();
            if (System.IO.File.Exists(fop))
            {
                // The current shared parameter file is remembered here because
                // OpenSharedParameterFile reads whichever file the application points at; it is
                // restored after all AddParam calls.
                string oldFOP = doc.Application.SharedParametersFilename;
                doc.Application.SharedParametersFilename = fop;
                // Every definition lookup against this file happens inside the AddParam calls
                // below, before the filename is switched back.
                DefinitionFile fileFop = doc.Application.OpenSharedParameterFile();
                // Finish element categories; Category.GetCategory resolves each built-in category
                // in this document.
                System.Collections.Generic.List<Category> PliListCat = new System.Collections.Generic.List<Category>();
                PliListCat.Add(Category.GetCategory(doc, BuiltInCategory.OST_Walls));
                PliListCat.Add(Category.GetCategory(doc, BuiltInCategory.OST_Floors));
                PliListCat.Add(Category.GetCategory(doc, BuiltInCategory.OST_Ceilings));
                System.Collections.Generic.List<Category> PliListCatOth = new System.Collections.Generic.List<Category>();
                // Room category only; it receives the per-room names, areas and descriptions.
                PliListCatOth.Add(Category.GetCategory(doc, BuiltInCategory.OST_Rooms));
                //Add
                AddParam(doc, fileFop, TR.GT("ADSK_Наименование краткое"), PliListCat, true, false);
                // betweenGroups true also marks a new instance parameter as allowed to vary
                // between group instances, so a wall copied into several groups can hold a
                // different value in each copy.
                AddParam(doc, fileFop, TR.GT("BS_Номер помещения для стен"), PliListCat, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Номер помещения для полов"), PliListCat, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Номер помещения для потолков"), PliListCat, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Список помещений для стен"), PliListCat, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Список помещений для полов"), PliListCat, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Список помещений для потолков"), PliListCat, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Описание отделки"), PliListCat, true, false);
                AddParam(doc, fileFop, TR.GT("BS_Описание чистовой отделки"), PliListCat, true, false);
                AddParam(doc, fileFop, TR.GT("BS_Описание черновой отделки"), PliListCat, true, false);
                AddParam(doc, fileFop, TR.GT("BS_Наименование плинтуса"), PliListCatOth, false, true);
                // The one room parameter passed with betweenGroups false, so its
                // vary-between-groups setting is not changed by this code.
                AddParam(doc, fileFop, TR.GT("BS_Длина плинтуса"), PliListCatOth, false, false);
                AddParam(doc, fileFop, TR.GT("BS_Список помещений для плинтусов"), PliListCatOth, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Список помещений"), PliListCatOth, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Площадь стен"), PliListCatOth, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Описание стен"), PliListCatOth, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Площадь потолков"), PliListCatOth, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Описание потолков"), PliListCatOth, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Площадь полов"), PliListCatOth, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Описание полов"), PliListCatOth, false, true);

                AddParam(doc, fileFop, TR.GT("BS_Площадь чистовой отделки стен"), PliListCatOth, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Описание чистовой отделки стен"), PliListCatOth, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Площадь черновой отделки стен"), PliListCatOth, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Описание черновой отделки стен"), PliListCatOth, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Площадь чистовой отделки потолков"), PliListCatOth, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Описание чистовой отделки потолков"), PliListCatOth, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Площадь черновой отделки потолков"), PliListCatOth, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Описание черновой отделки потолков"), PliListCatOth, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Площадь чистовой отделки полов"), PliListCatOth, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Описание чистовой отделки полов"), PliListCatOth, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Площадь черновой отделки полов"), PliListCatOth, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Описание черновой отделки полов"), PliListCatOth, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Площадь отделки колонн"), PliListCatOth, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Описание отделки колонн"), PliListCatOth, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Площадь отделки запотолочного пространства"), PliListCatOth, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Описание отделки запотолочного пространства"), PliListCatOth, false, true);

                // Restored before the form is touched; the failure branch never changes the
                // filename, so it has nothing to restore.
                doc.Application.SharedParametersFilename = oldFOP;

                //Добавляем в соответсвующие cbx
                //Поиск помещений по Слоям
                f1.cbxNameTypeParForFinish.Text = TR.GT("ADSK_Наименование краткое");
                // These finish values are not among the parameters bound above; they are only
                // written as text into the form fields.
                f1.cbxValForWalls.Text = TR.GT("Отделка стен");
                f1.cbxValForFloors.Text = TR.GT("Отделка пола");
                f1.cbxValForCeiling.Text = TR.GT("Отделка потолка");
                f1.cbxValueForFinishingColumns.Text = TR.GT("Отделка колонн");
                f1.cbxValueForCeilingSpace.Text = TR.GT("Отделка запотолочного пространства");

                //Поиск помещений по номеру и площади
                f1.rbtSystemParamNumberRoom.Checked = true;
                // The room number field gets a name that is not bound here, and the radio button
                // set just above selects the system room-number option.
                f1.cbx12.Text = TR.GT("Номер");
                f1.cbx6.Text = TR.GT("BS_Номер помещения для стен");
                f1.cbx8.Text = TR.GT("BS_Номер помещения для полов");
                f1.cbx10.Text = TR.GT("BS_Номер помещения для потолков");
                f1.cbx7.Text = TR.GT("BS_Список помещений для стен");
                f1.cbx9.Text = TR.GT("BS_Список помещений для полов");
                f1.cbx11.Text = TR.GT("BS_Список помещений для потолков");


                //Заполнение данных о помещениях
                f1.tb3cbx1.Text = TR.GT("BS_Наименование плинтуса");
                f1.tb3cbx2.Text = TR.GT("BS_Длина плинтуса");
                f1.tb3cbx3.Text = TR.GT("BS_Список помещений для плинтусов");

                f1.tb7cbx1.Text = TR.GT("BS_Список помещений");
                f1.tb7cbx2.Text = TR.GT("BS_Площадь стен");
                f1.tb7cbx3.Text = TR.GT("BS_Описание стен");
                f1.tb7cbx4.Text = TR.GT("BS_Площадь потолков");
                f1.tb7cbx5.Text = TR.GT("BS_Описание потолков");
                f1.tb7cbx6.Text = TR.GT("BS_Описание отделки");
                f1.tb7cbx7.Text = TR.GT("BS_Площадь полов");
                f1.tb7cbx8.Text = TR.GT("BS_Описание полов");

                f1.tb7cbxDescriptionClearFinishingWalls.Text = TR.GT("BS_Описание чистовой отделки");
                f1.tb7cbxDescriptionClearFinishingCeilings.Text = TR.GT("BS_Описание черновой отделки");
                f1.tb7WallClearArea.Text = TR.GT("BS_Площадь чистовой отделки стен");
                f1.tb7WallClearDesc.Text = TR.GT("BS_Описание чистовой отделки стен");
                f1.tb7WallNotClearArea.Text = TR.GT("BS_Площадь черновой отделки стен");
                f1.tb7WallNotClearDesc.Text = TR.GT("BS_Описание черновой отделки стен");
                f1.tb7CeilingClearArea.Text = TR.GT("BS_Площадь чистовой отделки потолков");
                f1.tb7CeilingClearDesc.Text = TR.GT("BS_Описание чистовой отделки потолков");
                f1.tb7CeilingNotClearArea.Text = TR.GT("BS_Площадь черновой отделки потолков");
                f1.tb7CeilingNotClearDesc.Text = TR.GT("BS_Описание черновой отделки потолков");
                f1.tb7FloorClearArea.Text = TR.GT("BS_Площадь чистовой отделки полов");
                f1.tb7FloorClearDesc.Text = TR.GT("BS_Описание чистовой отделки полов");
                f1.tb7FloorNotClearArea.Text = TR.GT("BS_Площадь черновой отделки полов");
                f1.tb7FloorNotClearDesc.Text = TR.GT("BS_Описание черновой отделки полов");
                f1.tb7ColumnsArea.Text = TR.GT("BS_Площадь отделки колонн");
                f1.tb7ColumnDesc.Text = TR.GT("BS_Описание отделки колонн");
                f1.tb7UnCeilingArea.Text= TR.GT("BS_Площадь отделки запотолочного пространства");
                f1.tb7UnCeilingDesc.Text= TR.GT("BS_Описание отделки запотолочного пространства");
            }
            else
            {
                // When the file is missing, nothing is bound and no form field is changed.
                MessageBox.Show(TR.GT("Не удалось скачать ФОП DorriTia. Проверьте подключение к интернету!"));
                return;
            }
        }
        /// <summary>
        /// Добавляет общие параметры BriraRel
        /// </summary>
        /// <param name="doc"></param>
        public static void AddDefaultParametersForFlats(Autodesk.Revit.DB.Document doc, FrmArchSetting f1)
        {
            // Same sequence as the finishing method: eight instance parameters bound to rooms
            // only, each with betweenGroups true, then copied into the tb4 fields in the same
            // order.
            string fop = DownloadFOP();
            if (System.IO.File.Exists(fop))
            {
                string oldFOP = doc.Application.SharedParametersFilename;
                doc.Application.SharedParametersFilename = fop;
                DefinitionFile fileFop = doc.Application.OpenSharedParameterFile();
                System.Collections.Generic.List<Category> ListCatRooms = new System.Collections.Generic.List<Category>();
                ListCatRooms.Add(Category.GetCategory(doc, BuiltInCategory.OST_Rooms));
                AddParam(doc, fileFop, TR.GT("ADSK_Номер квартиры"), ListCatRooms, false, true);
                AddParam(doc, fileFop, TR.GT("BS_Площадь помещения округленная"), ListCatRooms, false, true);
                AddParam(doc, fileFop, TR.GT("ADSK_Площадь с коэффициентом"), ListCatRooms, false, true);
                AddParam(doc, fileFop, TR.GT("ADSK_Тип помещения"), ListCatRooms, false, true);
                AddParam(doc, fileFop, TR.GT("ADSK_Площадь квартиры жилая"), ListCatRooms, false, true);
                AddParam(doc, fileFop, TR.GT("ADSK_Площадь квартиры"), ListCatRooms, false, true);
                AddParam(doc, fileFop, TR.GT("ADSK_Площадь квартиры общая"), ListCatRooms, false, true);
                AddParam(doc, fileFop, TR.GT("ADSK_Количество комнат"), ListCatRooms, false, true);
                doc.Application.SharedParametersFilename = oldFOP;
                //Добавляем в соответсвующие cbx
                f1.tb4cbx1.Text = TR.GT("ADSK_Номер квартиры");
                f1.tb4cbx2.Text = TR.GT("BS_Площадь помещения округленная");
                f1.tb4cbx3.Text = TR.GT("ADSK_Площадь с коэффициентом");
                f1.tb4cbx4.Text = TR.GT("ADSK_Тип помещения");
                f1.tb4cbx5.Text = TR.GT("ADSK_Площадь квартиры жилая");
                f1.tb4cbx6.Text = TR.GT("ADSK_Площадь квартиры");
                f1.tb4cbx7.Text = TR.GT("ADSK_Площадь квартиры общая");
                f1.tb4cbx8.Text = TR.GT("ADSK_Количество комнат");
            }
            else
            {
                MessageBox.Show(TR.GT("Не удалось скачать ФОП DorriTia. Проверьте подключение к интернету!"));
                return;
            }
        }

        /// <summary>
        /// Добавляет общие параметры BriraRel
        /// </summary>
        /// <param name="doc"></param>
        public static void AddDefaultParametersForLintels(Autodesk.Revit.DB.Document doc, FrmArchSetting f1)
        {
            // Same sequence with nine instance parameters bound to the generic model category and
            // copied into the lintel fields.
            string fop = DownloadFOP();
            if (System.IO.File.Exists(fop))
            {
                string oldFOP = doc.Application.SharedParametersFilename;
                doc.Application.SharedParametersFilename = fop;
                DefinitionFile fileFop = doc.Application.OpenSharedParameterFile();
                System.Collections.Generic.List<Category> ListCatRooms = new System.Collections.Generic.List<Category>();
                ListCatRooms.Add(Category.GetCategory(doc, BuiltInCategory.OST_GenericModel));
                AddParam(doc, fileFop, TR.GT("ADSK_Позиция"), ListCatRooms, false, true);
                AddParam(doc, fileFop, TR.GT("ADSK_Наименование"), ListCatRooms, false, true);
                AddParam(doc, fileFop, TR.GT("ADSK_Обозначение"), ListCatRooms, false, true);
                AddParam(doc, fileFop, TR.GT("ADSK_Размер_Длина"), ListCatRooms, false, true);
                AddParam(doc, fileFop, TR.GT("ADSK_Масса"), ListCatRooms, false, true);
                AddParam(doc, fileFop, TR.GT("ADSK_Единица измерения"), ListCatRooms, false, true);
                // The finishing method binds this same name as a type parameter on finish
                // categories. If that binding already exists, AddParam only adds the generic model
                // category to it and keeps the existing binding kind. If this call runs first, the
                // name is created as an instance binding.
                AddParam(doc, fileFop, TR.GT("ADSK_Наименование краткое"), ListCatRooms, false, true);
                AddParam(doc, fileFop, TR.GT("ADSK_Количество"), ListCatRooms, false, true);
                AddParam(doc, fileFop, TR.GT("ADSK_Группирование"), ListCatRooms, false, true);
                doc.Application.SharedParametersFilename = oldFOP;
                //Добавляем в соответсвующие cbx
                f1.cbxLintelPos.Text = TR.GT("ADSK_Позиция");
                f1.cbxLintelName.Text = TR.GT("ADSK_Наименование");
                f1.cbxLintelOboz.Text = TR.GT("ADSK_Обозначение");
                f1.cbxLintelLength.Text = TR.GT("ADSK_Размер_Длина");
                f1.cbxLintelWeight.Text = TR.GT("ADSK_Масса");
                f1.cbxLintelEdIzm.Text = TR.GT("ADSK_Единица измерения");
                f1.cbxLintelShortName.Text = TR.GT("ADSK_Наименование краткое");
                f1.cbxLintelCount.Text = TR.GT("ADSK_Количество");
                f1.cbxLintelGroup.Text = TR.GT("ADSK_Группирование");
            }
            else
            {
                MessageBox.Show(TR.GT("Не удалось скачать ФОП DorriTia. Проверьте подключение к интернету!"));
                return;
            }
        }

        /// <summary>
        /// Добавляет  параметр
        /// </summary>
        /// <param name="doc"></param>
        public static bool AddParam(Autodesk.Revit.DB.Document doc, DefinitionFile fileFop, string namePar
            , System.Collections.Generic.List<Category> ListCat
            , bool isType, bool betweenGroups)
        {
            // True when an existing binding was extended or when inserting a new instance binding
            // succeeded; the new type binding path never sets it, so that path returns false.
            bool IsBind = false;
            // One transaction per parameter, so each call commits on its own and a later failure
            // does not undo earlier parameters.
            using (Transaction tr = new Transaction(doc))

            {
                tr.Start("BriraRel" + TR.GT("Добавление параметров"));

                Definition myDefenition = null;
                // With no open file, false is returned and disposing the started but uncommitted
                // transaction leaves the document unchanged.
                if (fileFop == null) return false;
                #region //Заполняем myDefenition
                // Linear search over every group. The break leaves only the inner loop, so later
                // groups are still scanned, and a later definition with the same name replaces an
                // earlier match.
                foreach (var dG in fileFop.Groups)
                {
                    foreach (var d1 in dG.Definitions)
                    {
                        if (d1.Name == namePar)
                        {
                            myDefenition = d1;
                            break;
                        }
                    }
                }
                #endregion
                #region //Добавляем категории в CategorySet
                // Keeps document categories that allow bound parameters and whose Id equals an
                // entry of ListCat; a requested category that does not allow bound parameters is
                // dropped without notice.
                Categories CatAll = doc.Settings.Categories;
                CategorySet CatSetNeed = doc.Application.Create.NewCategorySet();
                foreach (Category cat in CatAll)
                {
                    if (cat.AllowsBoundParameters == true)
                    {
                        foreach (Category catN in ListCat)
                        {
                            if (catN.Id == cat.Id) CatSetNeed.Insert(Category.GetCategory(doc, cat.Id));
                        }
                    }
                }
                #endregion
                bool FlBinding = false;
                // ParameterBindings is indexed by definition; a non-null result means the
                // parameter is already bound to some categories in this document.
                Autodesk.Revit.DB.Binding bind = doc.ParameterBindings[myDefenition];
                if (bind != null)
                {
                    FlBinding = true;
                    ElementBinding ExistBinding = bind as ElementBinding;
                    // Only categories missing from the current binding are inserted, so existing
                    // ones stay. On this path isType and betweenGroups are not used, and the
                    // binding keeps its existing instance or type kind.
                    CategorySet existN= ExistBinding.Categories;

                    foreach (Category catN in CatSetNeed)
                    {
                        if (!existN.Contains(catN)) ExistBinding.Categories.Insert(catN);
                    }

                    // The edited category set only reaches the document once the binding is
                    // reinserted under the same definition.
                    doc.ParameterBindings.ReInsert(myDefenition, ExistBinding);

                    IsBind = true;
                }
                if (FlBinding == false)
                {
                    if (isType == false)
                    {
                        // New instance binding, placed in the Data parameter group.
                        InstanceBinding itembinding = doc.Application.Create.NewInstanceBinding(CatSetNeed);
                        IsBind = doc.ParameterBindings.Insert
                            (myDefenition, itembinding, Autodesk.Revit.DB.GroupTypeId.Data);
                        //Добавляем разрешение на изменение значения параметра в разных экземплярах групп

                        if (betweenGroups == true)
                        {
                            // The GUID comes from the first SharedParameterElement in the document
                            // whose definition has the same name.
                            Guid guid = new Guid();
                            FilteredElementCollector collector = new FilteredElementCollector(doc);
                            IList<Element> elements = collector
                            .OfClass(typeof(Autodesk.Revit.DB.SharedParameterElement))
                            .WhereElementIsNotElementType().ToElements();
                            foreach (Element elem in elements)
                            {
                                Autodesk.Revit.DB.SharedParameterElement sharedParamElem
                                    = elem as Autodesk.Revit.DB.SharedParameterElement;
                                if (sharedParamElem.GetDefinition().Name == namePar)
                                {
                                    guid = sharedParamElem.GuidValue;
                                    break;
                                }
                            }
                            // Called inside the same open transaction, which the
                            // vary-between-groups change needs because it modifies the document.
                            SetInstanceParamVaryBetweenGroupsBehaviour(doc, guid);

                        }
                    }
                    else
                    {
                        // Type binding in the Data group; the Insert result is kept only in a
                        // local.
                        TypeBinding itembinding = doc.Application.Create.NewTypeBinding(CatSetNeed);
                        bool bindings_map = doc.ParameterBindings.Insert
                            (myDefenition, itembinding, Autodesk.Revit.DB.GroupTypeId.Data);

                    }
                }
                // Regenerates before committing so the new or extended binding is applied within
                // this transaction.
                doc.Regenerate();
                tr.Commit();
            }
            return IsBind;
        }

        /// <summary>
        /// Добавляет разрешение на изменение значения параметра в разных экземплярах групп
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="guid"></param>
        /// <param name="allowVaryBetweenGroups"></param>
        public static void SetInstanceParamVaryBetweenGroupsBehaviour(Document doc
            , Guid guid
            , bool allowVaryBetweenGroups = true)
        {
            // All exceptions are caught and discarded, so a failed change leaves the parameter as
            // it was and the caller is not informed.
            try
            {
                // A GUID not present in the document gives null, and the method exits without
                // changes.
                SharedParameterElement param = SharedParameterElement.Lookup(doc, guid);

                if (param == null)
                {
                    return;
                }

                InternalDefinition internalDefinition = param.GetDefinition() as InternalDefinition;

                // Writes only when the current setting differs from the requested one, so repeated
                // calls for the same parameter change nothing.
                if (internalDefinition.VariesAcrossGroups != allowVaryBetweenGroups)
                {
                    internalDefinition.SetAllowVaryBetweenGroups(doc, allowVaryBetweenGroups);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Скачивает файл ФОП 
        /// </summary>
        public static string DownloadFOP()
        {
            // Downloads from ini.URL plus a language-dependent file name into the TEMP folder and
            // returns that target path regardless of how the download went.
            DownloadFile dl = new DownloadFile();
            Ini ini = new Ini();
            string pathA = System.IO.Path.GetDirectoryName
                (System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\";
            string tmp = Environment.GetEnvironmentVariable("TEMP");
            // "RU" selects the Russian-named file; any other language value selects the
            // English-named one.
            if (new HT().GetLan() == "RU")
            {
                dl.Download(ini.URL + @"DorriTia\ФОП2019.txt", tmp + @"\ФОП2019.txt");
                dl.Dispose();
                return tmp + @"\ФОП2019.txt";
            }
            else
            {
                dl.Download(ini.URL + @"DorriTia\FCP2019.txt", tmp + @"\FCP2019.txt");
                dl.Dispose();
                return tmp + @"\FCP2019.txt";
            }
        }
    }
}
