/*
 * Captures a schedule's filters in definition order, resolving each filter's field to its name,
 * parameter id, display unit, and either a built-in parameter or a ParameterElement.
 */
using Autodesk.Revit.DB;

namespace LannoVo;

public class ScheduleInfo
{
    public ViewSchedule schedule { get; set; }
    public List<FilterSchedInfo> ListFilters { get; set; }

    /// <summary>
    /// A schedule without a definition yields an empty filter list, and number records each
    /// filter's index.
    /// </summary>
    public ScheduleInfo(ViewSchedule viewSchedule, List<BuiltInParameter> ListBuiltInPar)
    {
        schedule = viewSchedule;
        ListFilters = new List<FilterSchedInfo>();
        var def = schedule.Definition;

        if (def != null)
        {
            var filtercount = def.GetFilterCount();
            for (var i = 0; i < filtercount; i++)
            {
                var filter = def.GetFilter(i);
                ListFilters.Add(new FilterSchedInfo(filter, def, i, viewSchedule.Document, ListBuiltInPar));
            }
        }
    }
}

public class FilterSchedInfo
{
    public string name { get; set; }
    public ScheduleFilter scheduleFilter { get; set; }
    public int number { get; set; }
    public Parameter? parameter { get; set; }
    public BuiltInParameter bip { get; set; }
    public ForgeTypeId? dut { get; set; }
    public ParameterElement paramfield { get; set; }
    public string id { get; set; }

    public FilterSchedInfo(ScheduleFilter scheduleFilter, ScheduleDefinition definition, int number, Document doc,
        List<BuiltInParameter> ListBuiltInPar)
    {
        {
            this.scheduleFilter = scheduleFilter;
            var field = definition.GetField(scheduleFilter.FieldId);
            name = field.GetName();

            this.number = number;
            var parId = field.ParameterId;
            id = parId.Value.ToString();
            // dut stays null when the unit lookup for the field's spec throws.
            try
            {
                var local2 = doc.GetUnits();
                var formatOptions = local2.GetFormatOptions(field.GetSpecTypeId());
                dut = formatOptions.GetUnitTypeId();
            }
            catch
            {
            }


            // Negative ids mark built-in parameters, which are matched only against
            // ListBuiltInPar; with no match, bip holds the enum's default value. Other ids are
            // looked up as ParameterElement, which stays null for any other element kind.
            if (parId.Value < 0)
            {
                bip = ListBuiltInPar.Where(x => new ElementId(x) == parId).FirstOrDefault();
            }
            else
            {
                paramfield = doc.GetElement(parId) as ParameterElement;
            }
        }
    }
}
