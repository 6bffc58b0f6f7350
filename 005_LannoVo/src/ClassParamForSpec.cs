/*
 * Holds, per schedule filter field keyed by Name and id, the distinct parameter values found, each
 * keeping its display text and element id.
 */
using Autodesk.Revit.DB;

namespace LannoVo;

public sealed class ParamOption
{
    public string id;

    public List<AllowedValue> AllowedValues { get; set; } = new List<AllowedValue>();

    public string Name { get; set; }
}

public class AllowedValue
{
    public string value { get; set; }
    public ElementId elIdValue { get; set; }

    public AllowedValue(ParameterInfo parameterInfo)
    {
        value = parameterInfo.valueString;
        elIdValue = parameterInfo.valueId;
    }
}
