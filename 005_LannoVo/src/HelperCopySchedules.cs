/*
 * Gathers schedules from the current selection and builds a list of ParamOption entries for their
 * filters. SetInfosAboutParameters reads values from document elements of the categories each
 * schedule shows, showing a progress window. SimpleSetInfosAboutParameters only lists the filter
 * fields, with empty value lists. Both take ScheduleInfo objects, whose ListFilters supply the
 * field name and id used as the option key.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace LannoVo;

public static class HelperCopySchedules
{
    /// <summary>
    /// With nothing selected, only the active view counts, and only if it is a schedule. Schedule
    /// instances placed on sheets resolve to their schedule.
    /// </summary>
    public static List<ViewSchedule> GetSelectedSchedules(UIDocument uidoc)
    {
        var _doc = uidoc.Document;
        var selIds = uidoc.Selection.GetElementIds();
        var schedules = new List<ViewSchedule>();
        if (selIds == null || selIds.Count == 0)
        {
            if (_doc.ActiveView is ViewSchedule activeSchedule)
                schedules.Add(activeSchedule);
            return schedules;
        }

        foreach (var id in selIds)
        {
            var el = _doc.GetElement(id);
            if (el == null)
                continue;
            if (el is ViewSchedule viewSchedule)
            {
                schedules.Add(viewSchedule);
            }
            else if (el is ScheduleSheetInstance scheduleSheetInstance)
            {
                if (_doc.GetElement(scheduleSheetInstance.ScheduleId) is ViewSchedule sch)
                    schedules.Add(sch);
            }
        }

        // Duplicates, such as a schedule selected both directly and through a sheet instance, are
        // removed, keeping first-seen order.
        return schedules.GroupBy(v => v.Id.Value).Select(g => g.First()).ToList();
    }


    /// <summary>
    /// Adds to and returns the given results list, so options from earlier calls are merged by name
    /// and id. Each schedule also adds an option for every filter, even when no value is found.
    /// </summary>
    public static List<ParamOption> SetInfosAboutParameters(List<ScheduleInfo> ListInfos,
        Document doc, List<ParamOption>? results, string nameParam)
    {
        var dualWindow = new DualProgressWindow(1, 1, TR.GT(""), TR.GT(""));
        dualWindow = new DualProgressWindow(1, 1, TR.GT(""), TR.GT(""));
        dualWindow.Show();
        var count = 0;
        foreach (var scheduleInfo in ListInfos)
        {
            dualWindow.SetTotal1(ListInfos.Count);
            dualWindow.SetPrefix1(TR.GT("Спецификация ") + scheduleInfo.schedule.Name);
            dualWindow.SetPrefix2(TR.GT("Чтение параметров с элементов "));

            // Elements shown in the schedule only supply categories. Values are then read from
            // every non-type element of those categories in the whole document, and an empty
            // schedule gives no categories and skips collection.
            var elems = new FilteredElementCollector(doc, scheduleInfo.schedule.Id).ToElements()
                .ToList();
            var ListCat = elems.Where(x => x.Category != null).Select(x => x.Category).Distinct().ToList();
            var ListIds = ListCat.Where(c => c != null).Select(c => c.Id).ToList();
            var categoryFilter = ListIds.Count > 0 ? new ElementMulticategoryFilter(ListIds) : null;
            var elemsFilter = categoryFilter == null ? new List<Element>() : new FilteredElementCollector(doc)
                .WherePasses(categoryFilter).WhereElementIsNotElementType().ToList();

            var ListElemAndParams = new List<ElemAndParams>();
            var progress = 0;
            dualWindow.SetTotal2(elemsFilter.Count * 2);
            // Progress refreshes roughly 500 times per schedule, so 12,000 elements give a step of
            // 24. DoEvents lets the window repaint during the long loop.
            var step = Math.Max(1, elemsFilter.Count / 500);
            foreach (var elem in elemsFilter)
            {
                // Only parameters named nameParam are kept, so values are collected just for
                // filters whose field name equals nameParam and whose parameter id matches.
                ListElemAndParams.Add(new ElemAndParams(elem, new List<string> { nameParam }));
                progress++;
                if (progress % step == 0 || progress == (elemsFilter.Count * 2))
                {
                    dualWindow.Update2(progress);
                    System.Windows.Forms.Application.DoEvents();
                }
            }

            foreach (var elem in ListElemAndParams)
            {
                for (var i = 0; i < scheduleInfo.ListFilters.Count; i++)
                {
                    var namePar = scheduleInfo.ListFilters[i].name;
                    var id = scheduleInfo.ListFilters[i].id;
                    var opt = results.Where(x => x.Name == namePar && x.id == id).FirstOrDefault();
                    var isNew = false;
                    if (opt == null)
                    {
                        opt = new ParamOption();
                        opt.Name = namePar;
                        opt.id = id;
                        isNew = true;
                    }

                    var par = elem.ListParams.Where(x => x.namePar == namePar && x.parId == id).FirstOrDefault();
                    if (par != null)
                    {
                        var valPar = par.valueString;
                        // Values are deduplicated by display text, so equal text from different
                        // element ids keeps only the first.
                        if (!opt.AllowedValues.Select(x => x.value).Contains(valPar))
                            opt.AllowedValues.Add(new AllowedValue(par));
                    }

                    if (isNew)
                        results.Add(opt);
                    progress++;
                    if (progress % step == 0 || progress == (elemsFilter.Count * 2))
                    {
                        dualWindow.Update2(progress);
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
            }
            count++;
            dualWindow.Update1(count);
            System.Windows.Forms.Application.DoEvents();
        }
        dualWindow.Close();

        return results;
    }


    /// <summary>
    /// Starts from a new list. An option repeated across schedules is added once, and its
    /// AllowedValues are reset to empty each time it is met.
    /// </summary>
    public static List<ParamOption> SimpleSetInfosAboutParameters(List<ScheduleInfo> ListInfos,
        Document doc)
    {
        var results = new List<ParamOption>();
        foreach (var scheduleInfo in ListInfos)
        {
            for (var i = 0; i < scheduleInfo.ListFilters.Count; i++)
            {
                var namePar = scheduleInfo.ListFilters[i].name;
                var id = scheduleInfo.ListFilters[i].id;
                var opt = results.Where(x => x.Name == namePar && x.id == id).FirstOrDefault();
                var isNew = false;
                if (opt == null)
                {
                    opt = new ParamOption();
                    opt.Name = namePar;
                    opt.id = id;
                    isNew = true;
                }

                opt.AllowedValues = new List<AllowedValue>();
                if (isNew)
                    results.Add(opt);
            }
        }


        return results;
    }
}
