/*
 * Renames the views selected in Revit by adding a user-entered prefix and suffix to each name,
 * optionally numbered and, for plan views, tagged with their level's elevation. Execute checks the
 * license, logs a usage record, collects the selected views, sorts them in natural order and opens
 * the form modally. The form's OK button runs Ok_Click, which reads the form's fields and renames
 * every collected view inside one transaction. The fields set in Execute (document, form, view
 * list) are what Ok_Click later works on, so Execute must run first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Torrefen;
using ElriBex;
using Application = Autodesk.Revit.ApplicationServices.Application;
using TaskDialog = Autodesk.Revit.UI.TaskDialog;
using Element = Autodesk.Revit.DB.Element;
using View = Autodesk.Revit.DB.View;

namespace LannoVo
{
    /// <summary>
    /// Manual mode: Revit opens no transaction itself, so Ok_Click opens and commits its own.
    /// </summary>
    [TransactionAttribute(TransactionMode.Manual)]
    public class CmdPrefix : IExternalCommand
    {
        private UIDocument uidoc;
        private Document doc;
        private FrmMain f1;

        /// <summary>
        /// Selected views in sorted order; this order sets which view gets which sequence number.
        /// </summary>
        private List<Element> views;

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Application app = uiapp.Application;
            doc = uidoc.Document;

            string pluginName = "LannoVo";

            // Проверка защиты
            int resultLic = LicWorker.IsLicValid(pluginName);
            // Only results 1, -1, 2 and 3 let the command go on; any other shows the activation
            // dialog and cancels.
            if (Math.Abs(resultLic) != 1 && resultLic != 2 && resultLic != 3)
            {
                FActivateN autorisation = new FActivateN(pluginName);
                autorisation.ShowDialog();
                autorisation.Dispose();
                return Result.Cancelled;
            }

            // One usage record dated today is saved on every run that passes the license check.
            StatPlugin stat_plugin = new StatPlugin();
            stat_plugin.dat = DateTime.Now.Date;
            stat_plugin.cnt = 1;
            stat_plugin.pluginname = "1.Общие: Суффикс префикс";
            DBStat.SaveStatPlugin(stat_plugin);

            Selection selectionModel = uidoc.Selection;
            ICollection<ElementId> selectedIds = selectionModel.GetElementIds();

            // Keeps only selected elements that are views; others, such as sheets' contents or
            // model elements, are dropped.
            views = selectedIds.Where(x => doc.GetElement(x) != null && doc.GetElement(x) is View).Select(x => doc.GetElement(x)).ToList();

            // Nothing to rename: shows a message and still reports success, so Revit treats it as
            // a normal finish.
            if (views.Count == 0)
            {
                MessageBox.Show(TR.GT("Выберите виды"), TR.GT("Сообщение"));
                return Result.Succeeded;

            }
            // Natural sort, so "Plan 2" gets a lower sequence number than "Plan 10".
            views.Sort(new ViewComparer());

            f1 = new FrmMain();
            f1.btnOk.Click += Ok_Click;

            f1.ShowDialog();

            return Result.Succeeded;
        }

        //---------------------------------------------------------------------------------------------

        public class ViewComparer : IComparer<Element>
        {
            /// <summary>
            /// Caches each name's split parts so each name is split only once per comparer
            /// instance.
            /// </summary>
            private Dictionary<string, string[]> table;

            public ViewComparer()
            {
                table = new Dictionary<string, string[]>();
            }

            public void Dispose()
            {
                table.Clear();
                table = null;
            }

            /// <summary>
            /// Natural comparison: spaces are removed and the name is split on digit runs, keeping
            /// the digits, e.g. "Plan 10" becomes ["Plan","10",""]; parts are compared pairwise and
            /// the first differing pair decides.
            /// </summary>
            public int Compare(Element x, Element y)
            {
                if (x.Name == y.Name)
                {
                    return 0;
                }

                string[] xparts;
                if (!table.TryGetValue(x.Name, out xparts))
                {
                    xparts = Regex.Split(x.Name.Replace(" ", ""), "([0-9]+)");
                    table.Add(x.Name, xparts);
                }

                string[] yparts;
                if (!table.TryGetValue(y.Name, out yparts))
                {
                    yparts = Regex.Split(y.Name.Replace(" ", ""), "([0-9]+)");
                    table.Add(y.Name, yparts);
                }

                for (int i = 0; i < xparts.Length && i < yparts.Length; i++)
                {
                    if (xparts[i] != yparts[i])
                    {
                        return PartCompare(xparts[i], yparts[i]);
                    }
                }

                // All shared parts are equal: the name with more parts sorts first; equal counts
                // give 0, even when the names differ only by spaces.
                if (yparts.Length > xparts.Length)
                {
                    return 1;
                }
                else if (xparts.Length > yparts.Length)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }

            /// <summary>
            /// Numeric parts compare by value (2 before 10); if either side is not an int,
            /// including digit runs beyond the int range, both compare as plain strings.
            /// </summary>
            private static int PartCompare(string left, string right)
            {
                int x, y;
                if (!int.TryParse(left, out x))
                {
                    return left.CompareTo(right);
                }

                if (!int.TryParse(right, out y))
                {
                    return left.CompareTo(right);
                }

                return x.CompareTo(y);
            }
        }


        //---------------------------------------------------------------------------------------------

        private void Ok_Click(object sender, EventArgs e)
        {
            // Sequence offset added to the numbers in the form's fields, increased by one per view
            // in sorted order.
            int repeat = 0;

            #region Добавление отметки уровня

            List<ViewType> viewTypesPlan = new List<ViewType>
            {
                ViewType.FloorPlan, ViewType.EngineeringPlan, ViewType.CeilingPlan, ViewType.AreaPlan
            };

            // All levels are read once, then matched by name to each plan view.
            List<Level> levels = new FilteredElementCollector(doc)
                .OfClass(typeof(Level))
                .WhereElementIsNotElementType().ToElements()
                .Select(x => x as Level).ToList();

            #endregion
            using (Transaction transaction = new Transaction(doc))
            {
                transaction.Start("LannoVo" + TR.GT(" Суффикс префикс"));
                foreach (var elem in views)
                {
                    View view = elem as View;
                    string U_FP = "";
                    if (f1.chbxAddElevForFloor.Checked)
                    {
                        if (viewTypesPlan.Contains(view.ViewType))
                        {
                            try
                            {
                                // Any failure while reading the level or its elevation is
                                // swallowed, and that view simply gets no elevation tag.
                                string nameLevel = view.get_Parameter(BuiltInParameter.PLAN_VIEW_LEVEL).AsString();
                                Level level = levels.Where(x => x.Name == nameLevel).FirstOrDefault();
                                if (level != null)
                                {
                                    // Elevation is stored in feet; times 304.8 then divided by
                                    // 1000 gives meters, e.g. 11.4829 ft becomes 3.5.
                                    double elevationInMillimeters = level.get_Parameter(BuiltInParameter.LEVEL_ELEV).AsDouble() *
                                                                    304.8 / 1000;

                                    string elevationInMillimetersReal = Format3(elevationInMillimeters.ToString());

                                    // Positive values get an explicit plus ("_+3,500"); zero and
                                    // negatives get none ("_0,000", "_-2,400").
                                    if (elevationInMillimeters > 0)
                                        U_FP = "_+" + elevationInMillimetersReal;
                                    else
                                        U_FP = "_" + elevationInMillimetersReal;
                                }
                            }
                            catch
                            {

                            }
                        }
                    }

                    string succes = GetTextConcat(f1.tbxNumber1.Text, f1.txtPrefix.Text, f1.tbxNumber2.Text, repeat);
                    string succes2 = GetTextConcat(f1.tbxNumber3.Text, f1.txtSuffix.Text, f1.tbxNumber4.Text, repeat) + U_FP;

                    // The elevation tag goes after the suffix; if Revit rejects a new name, the
                    // exception is not caught here and Commit is never reached.
                    elem.Name = succes + elem.Name + succes2;

                    repeat++;
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// метод возвращает значение для префикса и суффикса 
        /// если есть заполненное поле с числом
        /// </summary>
        public string GetTextConcat(string text1, string text, string text2, int repeat)
        {
            // Each side number is used only if it parses; e.g. text1 "10", text "A", text2 empty,
            // repeat 2 gives "12A".
            string f = text;

            double value;
            if (double.TryParse(text1, out value))
                f = Convert.ToString(value + repeat) + f;

            double value2;
            if (double.TryParse(text2, out value2))
                f = f + Convert.ToString(value2 + repeat);

            return f;
        }

        /// <summary>
        /// Normalizes the culture-formatted number to a dot, parses it invariantly, then prints
        /// three decimals with a comma separator, e.g. "3.5" becomes "3,500"; blank or unparsable
        /// input gives "0,000".
        /// </summary>
        public string Format3(string input)
        {
            // Проверяем на null и пустую строку
            if (string.IsNullOrWhiteSpace(input))
                return "0,000";

            // Заменяем запятые на точки для парсинга
            input = input.Replace(",", ".");


            // Пробуем преобразовать строку в число
            if (!double.TryParse(input, NumberStyles.Any, CultureInfo.InvariantCulture, out double doubleValue))
                return "0,000"; // Если не число, возвращаем значение по умолчанию

            // Форматируем число с запятой в качестве разделителя десятичных разрядов
            return doubleValue.ToString("0.000", CultureInfo.GetCultureInfo("ru-RU"));
        }


    }
}
