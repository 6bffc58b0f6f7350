/*
 * Temporarily isolates, in the active view, either the elements on a chosen level or those in a
 * chosen user workset. Execute checks the plugin's validity code, records a usage statistic and
 * collects all level names and user workset names. It hands these to SelectElementsFrm and wires
 * the form's OK button to Ok_Click before showing the dialog modally. Ok_Click does the work while
 * the dialog is still open: it scans every element in the active view, resolves each one's level
 * through a category-specific parameter or compares its workset, shows elements whose level could
 * not be resolved, and isolates the matches inside one transaction.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LannoVo
{
    [TransactionAttribute(TransactionMode.Manual)]

    public class SelectElements : IExternalCommand
    {
        private UIDocument uidoc;
        private Document doc;
        /// <summary>
        /// The form is kept in a field because Ok_Click reads its radio buttons and combo box texts
        /// after Execute has set it up.
        /// </summary>
        private SelectElementsFrm f1;
        private  FrmLevelToParameterErros f2;
        /// <summary>
        /// Every element in the active view, refilled on each OK click.
        /// </summary>
        public IList<Element> All;
       
        /// <summary>
        /// IDs, as strings, of elements whose level could not be found; reset on each OK click and
        /// shown in FrmLevelToParameterErros when not empty.
        /// </summary>
        private List<string> ErrorSpisok;
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            #region
            UIApplication uiApp = commandData.Application;
            // запоминаем текущий документ

            uidoc = uiApp.ActiveUIDocument;
            // Приложение, которое работает с данными
            Autodesk.Revit.ApplicationServices.Application app = uiApp.Application;
            // запоминаем Документ
            doc = uidoc.Document;
            string PluginName = "LannoVo";
            int gg = Torrefen.LicWorker.IsLicValid(PluginName);
            // Same gate as in MarkElement: codes other than 1, -1, 2 or 3 open the activation
            // dialog and cancel.
            if (Math.Abs(gg) != 1 && gg != 2 && gg != 3) { Torrefen.FActivateN fg = new Torrefen.FActivateN(PluginName); fg.ShowDialog(); fg.Dispose(); return Result.Cancelled; }
            #region  общие переменные
            // Records one use of this command under today's date before any model data is read.
            ElriBex.StatPlugin MyStat = new ElriBex.StatPlugin();
            MyStat.dat = DateTime.Now.Date;
            MyStat.cnt = 1;
            MyStat.pluginname = "1.Общие: Выбор всех элементов";
            ElriBex.DBStat.SaveStatPlugin(MyStat);
            #endregion
            #region  Исходные данные

            FilteredElementCollector fec = new FilteredElementCollector(doc);

            // Level instances from the whole document, not only the active view, supply the names
            // for the level combo box.
            var level = fec.OfCategory(BuiltInCategory.OST_Levels).WhereElementIsNotElementType().ToElements();

            List<string> Level = new List<string>();
            foreach (Element e in level)
            {
                Level.Add(e.Name);
            }

            var collector = new FilteredWorksetCollector(doc);
            IList<Workset> worksets = collector.ToWorksets();

            List<string> WorkSetname = new List<string>();

            foreach (Workset e in worksets)
            {
                // Only user worksets are offered; view, family and standard worksets have other
                // kinds and are skipped.
                if (e.Kind == WorksetKind.UserWorkset) { WorkSetname.Add(e.Name); }

            }
#endregion
            // можно создавать собственные формы Интерфейса
            f1 = new SelectElementsFrm(Level, WorkSetname);
            // Ok_Click is attached before ShowDialog so it runs while the modal dialog is open;
            // the button's DialogResult then closes the dialog after the handler returns.
            f1.btnOk.Click += new System.EventHandler(Ok_Click);

            f1.ShowDialog();
            // Succeeded is returned whatever the user did in the dialog; any changes were
            // committed by Ok_Click.
            return Result.Succeeded;




            #endregion
        }
        /// <summary>
        /// Handles the OK button: opens a transaction, builds the list of matching element IDs for
        /// whichever radio button is checked, and temporarily isolates them in the active view. If
        /// neither radio button is checked, no ID is added.
        /// </summary>
        private void Ok_Click(object sender, EventArgs args)
        {
            using (Transaction t = new Transaction(doc))
            {
                t.Start("Изолирование элементов");
                //Список ID выбранных объектов

                List<ElementId> idelems = new List<ElementId>();
                // Сброс ошибок
               
                    
                ErrorSpisok = new List<string>();
                    // сбор элементов
                    All = new FilteredElementCollector(doc, doc.ActiveView.Id).ToElements();
                    // The combo box text is used rather than the selected item, so a typed name
                    // counts too, and the level test is an exact, case-sensitive match against
                    // Level.Name.
                    string Levelname = f1.cmb1.Text;

                    // ws stays null when no workset has exactly the name in cmb2, and then the
                    // workset branch below adds nothing.
                    Workset ws = null;
                    var collector = new FilteredWorksetCollector(doc);
                    IList<Workset> worksets = collector.ToWorksets();
                if (f1.rbt2.Checked==true)
                { foreach (Workset e in worksets)

                    {
                        if (e.Name == f1.cmb2.Text)
                        {
                            ws = e;
                            break;
                        }
                    }
                    }
                    // фильтр по элементам
                    foreach (Element e in All)
                {
                    // Level mode: the category name decides which parameter holds the element's
                    // level, and Level stays null when the category is not covered or the
                    // parameter is absent. Elements with no category are skipped entirely.
                    if (f1.rbt1.Checked==true)
                    {
                        Category cat = e.Category;
                        if (cat != null)
                        {  
                            Level Level = null;


                            // These family-based categories store their level in
                            // FAMILY_LEVEL_PARAM. Category names are compared with the literal
                            // strings listed here, so a category whose Name differs gets no
                            // lookup.
                            if (e.Category.Name == "Арматура воздуховодов" ||
                            e.Category.Name == "Арматура трубопроводов" ||
                            e.Category.Name == "Воздухораспределители" ||
                            e.Category.Name == "Выключатели" ||
                            e.Category.Name == "Мебель" ||
                            e.Category.Name == "Обобщенные модели" ||
                            e.Category.Name == "Оборудование" ||
                            e.Category.Name == "Озеленение" ||
                            e.Category.Name == "Осветительные приборы" ||
                            e.Category.Name == "Сантехнические приборы" ||
                            e.Category.Name == "Соединительные детали воздуховодов" ||
                            e.Category.Name == "Соединительные детали трубопроводов" ||
                            e.Category.Name == "Специальное оборудование" ||
                            e.Category.Name == "Спринклеры" ||
                            e.Category.Name == "Шкафы" ||
                            e.Category.Name == "Электрические приборы"||
                            e.Category.Name == "Электрооборудование"|| e.Category.Name == "Датчики" ||
                            e.Category.Name == "Антураж" ||
                            e.Category.Name == "Генплан" ||
                            e.Category.Name == "Двери" ||
                            e.Category.Name == "Окна"||
                            e.Category.Name == "Парковка"
                            )
                            {
                                // Нужно найти Level по связанному параметру "Уровень" (id)
                                Parameter prm = e.get_Parameter(BuiltInParameter.FAMILY_LEVEL_PARAM);
                                // When the parameter holds no level id, GetElement yields null, or
                                // the cast fails, and Level stays null.
                                if (prm != null)
                                {
                                    Level = doc.GetElement(prm.AsElementId()) as Level;
                                }

                            }
    

                            // These run-type categories are looked up by the parameter named
                            // "Базовый уровень" rather than a built-in parameter; the first match
                            // is taken, and with none Level stays null.
                            if (e.Category.Name == "Трубы" ||
                              e.Category.Name == "Гибкие трубы" ||
                              e.Category.Name == "Воздуховоды" ||
                              e.Category.Name == "Гибкие воздуховоды" ||
                              e.Category.Name == "Кабельные лотки" ||
                              e.Category.Name == "Короба")
                            {
                                // Нужно найти Level по связанному параметру "Уровень" (id)
                                Parameter prm = e.GetParameters("Базовый уровень").FirstOrDefault();

                                if (prm != null)
                                {
                                    Level = doc.GetElement(prm.AsElementId()) as Level;
                                }

                            }
                            // Structural framing uses the reference level parameter.
                            if (e.Category.Name == "Каркас несущий")
                            {
                                // Нужно найти Level по связанному параметру "Уровень" (id)
                                Parameter prm = e.get_Parameter(BuiltInParameter.INSTANCE_REFERENCE_LEVEL_PARAM);
                                if (prm != null)
                                {
                                    Level = doc.GetElement(prm.AsElementId()) as Level;
                                }

                            }
                            // Floors, and ceilings below, read LEVEL_PARAM.
                            if (e.Category.Name == "Перекрытия")
                            {
                                // Нужно найти Level по связанному параметру "Уровень" (id)
                                Parameter prm = e.get_Parameter(BuiltInParameter.LEVEL_PARAM);
                                if (prm != null)
                                {
                                    Level = doc.GetElement(prm.AsElementId()) as Level;
                                }

                            }
                            // Structural foundations differ by element type: one that is not a
                            // FamilyInstance reads LEVEL_PARAM, and a family foundation reads
                            // FAMILY_LEVEL_PARAM.
                            if (e.Category.Name == "Фундамент несущей конструкции")
                            {
                                if (!(e is FamilyInstance))
                                {
                                    // Нужно найти Level по связанному параметру "Уровень" (id)
                                    Parameter prm = e.get_Parameter(BuiltInParameter.LEVEL_PARAM);
                                    if (prm != null)
                                    {
                                        Level = doc.GetElement(prm.AsElementId()) as Level;
                                    }
                                }
                                else
                                {
                                    // Нужно найти Level по связанному параметру "Уровень" (id)
                                    Parameter prm = e.get_Parameter(BuiltInParameter.FAMILY_LEVEL_PARAM);
                                    if (prm != null)
                                    {
                                        Level = doc.GetElement(prm.AsElementId()) as Level;
                                    }

                                }

                            }

                            if (e.Category.Name == "Потолки")
                            {
                                // Нужно найти Level по связанному параметру "Уровень" (id)
                                Parameter prm = e.get_Parameter(BuiltInParameter.LEVEL_PARAM);
                                if (prm != null)
                                {
                                    Level = doc.GetElement(prm.AsElementId()) as Level;
                                }

                            }
                            if (e.Category.Name == "Крыши")
                            {
                                // Нужно найти Level по связанному параметру "Уровень" (id)
                                Parameter prm = e.get_Parameter(BuiltInParameter.ROOF_BASE_LEVEL_PARAM);
                                if (prm != null)
                                {
                                    Level = doc.GetElement(prm.AsElementId()) as Level;
                                }

                            }

                            // Architectural and structural columns both use the family base level
                            // parameter.
                            if (e.Category.Name == "Колонны" || e.Category.Name == "Несущие колонны")
                            {
                                // Нужно найти Level по связанному параметру "Уровень" (id)
                                Parameter prm = e.get_Parameter(BuiltInParameter.FAMILY_BASE_LEVEL_PARAM);
                                if (prm != null)
                                {
                                    Level = doc.GetElement(prm.AsElementId()) as Level;
                                }

                            }

                            if (e.Category.Name == "Стены")
                            {
                                // For walls, an exception while reading the base constraint is not
                                // fatal: the wall's ID goes to the error list and the scan
                                // continues. It is not listed twice, because "Стены" is in the
                                // exclusion list below.
                                try
                                {
                                        // Нужно найти Level по связанному параметру "Уровень" (id)
                                        Parameter prm = e.get_Parameter(BuiltInParameter.WALL_BASE_CONSTRAINT);
                                    if (prm != null)
                                    {
                                        Level = doc.GetElement(prm.AsElementId()) as Level;
                                    }

                                }
                                catch
                                {
                                    ErrorSpisok.Add(e.Id.ToString());
                                }

                            }
                            // Stairs and ramps share the stairs base level parameter; railings
                            // below use the railing base level parameter.
                            if (e.Category.Name == "Лестницы" || e.Category.Name == "Пандус")
                            {
                                // Нужно найти Level по связанному параметру "Уровень" (id)
                                Parameter prm = e.get_Parameter(BuiltInParameter.STAIRS_BASE_LEVEL_PARAM);
                                if (prm != null)
                                {
                                    Level = doc.GetElement(prm.AsElementId()) as Level;
                                }

                            }

                            if (e.Category.Name == "Ограждение")
                            {
                                // Нужно найти Level по связанному параметру "Уровень" (id)
                                Parameter prm = e.get_Parameter(BuiltInParameter.STAIRS_RAILING_BASE_LEVEL_PARAM);
                                if (prm != null)
                                {
                                    Level = doc.GetElement(prm.AsElementId()) as Level;
                                }

                            }



                            // In level mode an element is isolated only when a level was resolved
                            // and its name equals the combo box text.
                            if (Level != null)
                            {
                                if (Level.Name == Levelname) { idelems.Add(e.Id); }
                            }
                            else
                            {
                                // An unresolved level is reported only for categories that have no
                                // lookup above. For example, a door whose level parameter yields
                                // no Level is silently skipped, while any element of an unlisted
                                // category, such as a grid, is reported.
                                if (!(e.Category.Name == "Арматура воздуховодов" ||
                             e.Category.Name == "Арматура трубопроводов" ||
                             e.Category.Name == "Воздухораспределители" ||
                             e.Category.Name == "Выключатели" ||
                             e.Category.Name == "Мебель" ||
                             e.Category.Name == "Обобщенные модели" ||
                             e.Category.Name == "Оборудование" ||
                             e.Category.Name == "Озеленение" ||
                             e.Category.Name == "Осветительные приборы" ||
                             e.Category.Name == "Сантехнические приборы" ||
                             e.Category.Name == "Соединительные детали воздуховодов" ||
                             e.Category.Name == "Соединительные детали трубопроводов" ||
                             e.Category.Name == "Специальное оборудование" ||
                             e.Category.Name == "Спринклеры" ||
                             e.Category.Name == "Фундамент несущей конструкции" ||
                             e.Category.Name == "Шкафы" ||
                             e.Category.Name == "Электрические приборы" ||
                             e.Category.Name == "Электрооборудование" || e.Category.Name == "Датчики" ||
                             e.Category.Name == "Антураж" ||
                             e.Category.Name == "Генплан" ||
                             e.Category.Name == "Двери" ||
                             e.Category.Name == "Окна" ||
                             e.Category.Name == "Парковка" ||
                             e.Category.Name == "Трубы" ||
                              e.Category.Name == "Гибкие трубы" ||
                              e.Category.Name == "Воздуховоды" ||
                              e.Category.Name == "Гибкие воздуховоды" ||
                              e.Category.Name == "Кабельные лотки" ||
                              e.Category.Name == "Короба" ||
                              e.Category.Name == "Перекрытия" ||
                              e.Category.Name == "Потолки" ||
                              e.Category.Name == "Крыши" ||
                              e.Category.Name == "Крыши" ||
                              e.Category.Name == "Колонны" || e.Category.Name == "Несущие колонны" ||
                              e.Category.Name == "Стены" ||
                              e.Category.Name == "Лестницы" || e.Category.Name == "Пандус" ||
                              e.Category.Name == "Ограждение"
                              ))
                                {
                                    ErrorSpisok.Add(e.Id.ToString());
                                }

                            }
                        }
                    }
                    // Workset mode: elements with a category are collected when their workset ID
                    // matches the chosen workset's.
                    if (f1.rbt2.Checked == true)
                    {
                        Category cat = e.Category;
                        if (cat != null)
                        {
                            WorksetId cnt = e.WorksetId;
                            // The comparison is on the integer values of the two WorksetIds, and a
                            // null ws excludes every element.
                            if (ws != null && cnt.IntegerValue==ws.Id.IntegerValue) { idelems.Add(e.Id); }
                               
                        }
                    }


                }
                    // Проверка ошибок
                    if (ErrorSpisok.Count != 0) { f2 = new FrmLevelToParameterErros(ErrorSpisok); f2.ShowDialog(); }
                    // Изоляция 
                    doc.ActiveView.IsolateElementsTemporary(idelems);
                // The error dialog and the isolation both happen before this commit, so the error
                // list is shown modally while the transaction is still open.
                t.Commit();
            }
        }
    }
}
