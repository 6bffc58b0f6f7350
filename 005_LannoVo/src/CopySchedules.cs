/*
 * Copies the selected Revit schedules in bulk, renaming each copy and rewriting its filter values.
 * Execute checks the licence, records a usage entry, gathers filter data for each selected
 * schedule, and shows the settings form. If the form returns OK, Next opens one transaction and
 * runs both copy modes. FirstAltorithm makes one copy per group config with fixed filter values.
 * SecondAltorithm makes one copy per step of a numeric range. Both modes use SetName and
 * ChangeValueParamInFilter, which swallow their own exceptions, so a failed rename or filter
 * change leaves that copy as Revit created it.
 */
using Autodesk.Revit.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.IFC;
using Autodesk.Revit.DB.Lighting;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;

namespace LannoVo
{
    /// <summary>
    /// Manual mode means Revit opens no transaction for the command; Next opens and commits its
    /// own.
    /// </summary>
    [TransactionAttribute(TransactionMode.Manual)]
    public class CopySchedules : Autodesk.Revit.UI.IExternalCommand
    {
        /// <summary>
        /// Set in Execute before anything else runs; the other methods read these fields and never
        /// receive them as arguments.
        /// </summary>
        private UIDocument uidoc;
        private Document doc;
        FrmCopySchedules f1;

        /// <summary>
        /// One entry per selected schedule, built before the form opens and reused by both copy
        /// modes.
        /// </summary>
        List<ScheduleInfo> ListInfos;
        /// <summary>
        /// ChangeValueParamInFilter can replace this list when an element-id option has no allowed
        /// values yet.
        /// </summary>
        List<ParamOption> paramOptions;
        public Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;

            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;
            string pluginName = "LannoVo";
            int ss = Torrefen.LicWorker.IsLicValid(pluginName);
            // Only results 1, -1, 2 and 3 pass; any other value shows the activation dialog and
            // fails the command.
            if (Math.Abs(ss) != 1 && ss != 2 && ss != 3)
            {
                Torrefen.FActivateN fLic = new Torrefen.FActivateN(pluginName);
                fLic.ShowDialog();
                fLic.Dispose();
                return Result.Failed;
            }
            //Счетчик запусков плагинов
            ElriBex.StatPlugin pl = new ElriBex.StatPlugin();
            // Writes one usage record with today's date and a count of 1 for this command.
            pl.dat = System.DateTime.Now.Date;
            pl.cnt = 1;
            pl.pluginname = "1.Общие: Копия спецификаций";
            ElriBex.DBStat.SaveStatPlugin(pl);

            List<ViewSchedule> schedules = HelperCopySchedules.GetSelectedSchedules(uidoc);
            // With nothing selected the command shows a message and returns Succeeded, so Revit
            // sees no error.
            if (schedules.Count == 0)
            {
                MessageBox.Show(TR.GT("Выберите спецификации!"));
                return Result.Succeeded;
            }
            List<BuiltInParameter> ListBuiltInPar = new List<BuiltInParameter>();
            // Collects every BuiltInParameter enum value; the same list is handed to each
            // ScheduleInfo.
            foreach (var x in
                Enum.GetValues(typeof(BuiltInParameter)).Cast<BuiltInParameter>().Select(x => x).ToList())
            {
                try
                {
                    ListBuiltInPar.Add(x);
                }
                catch { }
            }
            ListInfos = schedules.Select(x => new ScheduleInfo(x, ListBuiltInPar)).ToList();
            paramOptions = HelperCopySchedules.SimpleSetInfosAboutParameters(ListInfos, doc);
            // Установка "палочек" может занимать длительное время. Поэтому будем устанавливать пооткрытию Формы.
            f1 = new FrmCopySchedules(paramOptions, ListInfos, doc);
            // Any result other than OK, including closing the window, returns Cancelled before any
            // transaction starts, so the model is left untouched.
            if (f1.ShowDialog() != DialogResult.OK)
            {
                //из формы программу закрыли. Выходим
                return Result.Cancelled;
            }

            Next();
            return Result.Succeeded;
        }
        //создание копии спецификации
        private void Next()
        {
            // Both modes share one transaction. If an exception escapes, the using block disposes
            // it uncommitted and every copy made so far is rolled back.
            using (Transaction trans = new Transaction(doc))
            {
                trans.Start("LannoVo" + TR.GT(" Копия спецификаций"));
                FirstAltorithm();
                SecondAltorithm();
                trans.Commit();
            }
        }

        private void FirstAltorithm()
        {
            // For each group config, every selected schedule is duplicated once; 2 groups and 3
            // schedules give 6 copies.
            List<FrmCopySchedules.GroupConfig1> results1 = f1.GetResultType1();
            foreach (var grConf in results1) //достаем зону из формы
            {
                //для каждого уровня
                foreach (var info in ListInfos) //достаем всю информацию о спецификациях для копирования
                {
                    ElementId idPack = info.schedule.Duplicate(ViewDuplicateOption.Duplicate); // копия
                    ViewSchedule newVS = doc.GetElement(idPack) as ViewSchedule;
                    //переименование новой спецификации
                    SetName(newVS, grConf.FindText, grConf.ReplaceText, info.schedule.Name);
                    //изменение фильтров копированной спецификации
                    foreach (var filterInfo in info.ListFilters) // список всех фильтров в спецификации
                    {
                        // Only the first row whose ParamName matches the filter is used; filters
                        // with no matching row keep the value copied from the source.
                        FrmCopySchedules.RowItem ritem = grConf.Rows.Where(x => x.ParamName == filterInfo.name).FirstOrDefault();
                        if (ritem != null)
                        {
                            string newValue = ritem.AllowedValue;
                            // A non-empty user value wins over the chosen allowed value.
                            if (!string.IsNullOrEmpty(ritem.UserValue)) newValue = ritem.UserValue;
                            ChangeValueParamInFilter(filterInfo, newValue, newVS);
                        }
                    }
                }
            }
        }

        // новый метод. многократное копирование
        private void SecondAltorithm()
        {
            List<FrmCopySchedules.GroupConfig2> results2 = f1.GetResultType2();
            foreach (var grConf in results2) //достаем зону из формы
            {
                //для каждого уровня
                foreach (var info in ListInfos) //достаем всю информацию о спецификациях для копирования
                {
                    // A value that fails to parse becomes 0, so blank fields give a range of 0 to
                    // 0. Parsing uses the current culture.
                    double firstValue;
                    double.TryParse(grConf.FirstValue, out firstValue);
                    double lastValue;
                    double.TryParse(grConf.LastValue, out lastValue);
                    double step;
                    double.TryParse(grConf.Step, out step);
                    // A step that fails to parse is also 0, so that schedule is skipped.
                    if (step <= 0) continue; // для защиты от бесконечности
                    while (firstValue <= lastValue)
                    {
                        // With Prefix1 "L", Prefix2 empty, first 1, last 3 and step 1, this loop
                        // makes three copies with values "L1", "L2" and "L3".
                        string newValue = grConf.Prefix1 + firstValue.ToString() + grConf.Prefix2;

                        //копия
                        ElementId idPack = info.schedule.Duplicate(ViewDuplicateOption.Duplicate);
                        ViewSchedule newVS = doc.GetElement(idPack) as ViewSchedule;
                        //переименование новой спецификации
                        string postProcessingNewValue = grConf.ReplaceText;
                        // With changeFilter set, the generated value replaces FindText in the
                        // name: "Spec L1" with FindText "L1" becomes "Spec L2" on the second pass.
                        if (grConf.changeFilter) postProcessingNewValue = newValue;
                        SetName(newVS, grConf.FindText, postProcessingNewValue, info.schedule.Name);
                        //изменение фильтров копированной спецификации
                        string paramToChange = grConf.ParamName;
                        foreach (var filterInfo in info.ListFilters) // список всех фильтров в спецификации
                        {
                            // Only filters on the one chosen parameter are rewritten; all other
                            // filters keep their copied values.
                            if (filterInfo.name == paramToChange)
                                ChangeValueParamInFilter(filterInfo, newValue, newVS);
                        }

                        firstValue += step;
                    }
                }
            }
        }

        //поставить имя новой спецификации
        private void SetName(ViewSchedule newVS, string find, string replace, string oldName)
        {
            try
            {
                // Lists every schedule instance so the new name can be built against the existing
                // ones.
                List<Element> schedulesAll = new FilteredElementCollector(doc)
            .OfClass(typeof(ViewSchedule))
            .WhereElementIsNotElementType()
            .ToElements().ToList();
                // The new copy is left out so its own current name is not passed to GetNewName.
                List<Element> schedules = schedulesAll.Where(x => x.Id != newVS.Id).ToList();
                // If find is empty or null, Replace throws. The catch then keeps the name Revit
                // gave the duplicate.
                newVS.Name = HelpViews.GetNewName(schedules, (oldName.Replace(find, replace)), TR.GT("_копия"));
            }
            catch { }
        }

        //смена значения параметров в копии
        private void ChangeValueParamInFilter(FilterSchedInfo filterInfo, string newValue, ViewSchedule newVS)
        {
            try
            {
                // These checks are independent ifs, and each one that is true calls SetValue on
                // the same filter object.
                if (filterInfo.scheduleFilter.IsStringValue)
                    filterInfo.scheduleFilter.SetValue(newValue ?? string.Empty);
                if (filterInfo.scheduleFilter.IsDoubleValue)
                {
                    double value;
                    // A value that fails to parse becomes 0 before conversion. The number is read
                    // in the filter's stored unit and converted to Revit internal units.
                    double.TryParse(newValue, out value); //считываем пользовательскую единицу измерения
                    double newValueDouble = UnitUtils.ConvertToInternalUnits(value, filterInfo.dut); //переводим ее в единицы проекта
                    filterInfo.scheduleFilter.SetValue(newValueDouble);
                }
                if (filterInfo.scheduleFilter.IsIntegerValue)
                {
                    int intValue;
                    int.TryParse(newValue, out intValue);
                    filterInfo.scheduleFilter.SetValue(intValue);
                }
                if (filterInfo.scheduleFilter.IsElementIdValue)
                {
                    ParamOption paramOption = paramOptions.Where(p => p.Name == filterInfo.name && p.id == filterInfo.id).FirstOrDefault();
                    // Allowed values for element-id parameters are filled lazily, here and only
                    // for this parameter, the first time a filter needs them.
                    if (paramOption.AllowedValues.Count == 0)
                    {
                        //процесс установки может занимать много времени. Происходит только при активации этого условия
                        paramOptions = HelperCopySchedules.SetInfosAboutParameters(f1.ListInfos, f1.doc, f1.paramOptions, filterInfo.name);
                        paramOption = paramOptions.Where(p => p.Name == filterInfo.name && p.id == filterInfo.id).FirstOrDefault(); ;
                    }
                    if (paramOption != null)
                    {
                        // The option whose text equals newValue supplies the element id to store
                        // in the filter.
                        ElementId idNew = paramOption.AllowedValues.Where(x => x.value == newValue).FirstOrDefault().elIdValue;
                        if (idNew != null)
                            filterInfo.scheduleFilter.SetValue(idNew);
                    }
                }
                // Writes the changed filter back by index. This relies on the copy having the same
                // filter at that index as the source schedule it was read from.
                newVS.Definition.SetFilter(filterInfo.number, filterInfo.scheduleFilter);
            }
            catch { }
        }
    }
}
