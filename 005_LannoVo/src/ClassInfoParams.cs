/*
 * Wraps a Revit element with a chosen set of its parameters, read from both the instance and its
 * type, along with its category, family and type names. ParameterInfo turns each Parameter into a
 * display string and, for element-id parameters, keeps the raw id. FillParamsElem can later
 * replace the filtered list with every parameter.
 */
using Autodesk.Revit.DB;
using System.ComponentModel;

namespace LannoVo;

public class ElemAndParams
{
    public Element elem { get; set; }
    public List<ParameterInfo> ListParams { get; set; }
    public Category category { get; set; }
    public string catName { get; set; }
    public string typeName { get; set; }
    public string famName { get; set; }

    /// <summary>
    /// ListParamsFilter holds parameter definition names, and an empty list leaves ListParams
    /// empty. Family and type names start as the TR.GT labels and keep them if any lookup in the
    /// try block throws, for example when the element has no type.
    /// </summary>
    public ElemAndParams(Element elem, List<string> ListParamsFilter)
    {
        this.elem = elem;
        var paramlist = GetAllParamsFromElement(elem, ListParamsFilter);
        ListParams = paramlist.Select(x => new ParameterInfo(x)).ToList();
        category = elem.Category;
        catName = category.Name;
        typeName = TR.GT("Тип");
        famName = TR.GT("Семейство");
        try
        {
            var doc = elem.Document;
            if (elem is FamilyInstance fam)
            {
                famName = fam.Symbol.Family.Name;
                typeName = doc.GetElement(elem.GetTypeId()).Name;
            }
            else
            {
                // Elements that are not family instances take the family name from their type's
                // ALL_MODEL_FAMILY_NAME parameter.
                famName = doc.GetElement(elem.GetTypeId()).get_Parameter(BuiltInParameter.ALL_MODEL_FAMILY_NAME).AsString();
                typeName = doc.GetElement(elem.GetTypeId()).Name;
            }
        }
        catch { }
    }

    /// <summary>
    /// Instance parameters come first, then type parameters. A name present on both yields two
    /// entries, and a type id that resolves to no element skips the type part.
    /// </summary>
    public static List<Parameter> GetAllParamsFromElement(Element el, List<string> ListParamsFilter)
    {
        var listParamElem = new List<Parameter>();
        if (ListParamsFilter.Count > 0)
        {
            listParamElem = el.Parameters.Cast<Parameter>()
                .Where(x => x.Definition != null && ListParamsFilter.Contains(x.Definition.Name)).ToList();

            var elType = el.Document.GetElement(el.GetTypeId());
            if (elType != null)
                listParamElem.AddRange(elType.Parameters.Cast<Parameter>()
                    .Where(x => x.Definition != null && ListParamsFilter.Contains(x.Definition.Name)).ToList()
                    .ToArray());
        }

        return listParamElem;
    }

    /// <summary>
    /// Unlike the constructor, this applies no name filter: it takes every parameter with a
    /// definition and overwrites ListParams.
    /// </summary>
    public static void FillParamsElem(ElemAndParams elem)
    {
        var listParamElem = new List<Parameter>();
        listParamElem = elem.elem.Parameters.Cast<Parameter>()
            .Where(x => x.Definition != null).ToList();

        var elType = elem.elem.Document.GetElement(elem.elem.GetTypeId());
        if (elType != null)
            listParamElem.AddRange(elType.Parameters.Cast<Parameter>()
                .Where(x => x.Definition != null).ToList()
                .ToArray());
        elem.ListParams = listParamElem.Select(x => new ParameterInfo(x)).ToList();
    }
}

public class ParameterInfo
{
    public Parameter parameter { get; set; }
    public string valueString { get; set; }
    public ElementId valueId { get; set; }
    public string namePar { get; set; }
    public string parId { get; set; }

    public ParameterInfo(Parameter parameter)
    {
        this.parameter = parameter;
        namePar = parameter.Definition.Name;
        parId =  parameter.Id.ToString();
        valueString = GetValueParam(parameter);
        if (parameter.StorageType == StorageType.ElementId)
            valueId = parameter.AsElementId();
    }

    /// <summary>
    /// Strings return "" for null. Doubles are converted from Revit internal units to the
    /// parameter's own unit and formatted with two decimals in the current culture, so 1 internal
    /// foot shown in millimetres gives "304.80". Integer and element-id values use Revit's display
    /// text, and any other storage type returns "".
    /// </summary>
    public static string GetValueParam(Parameter par)
    {
        if (par.StorageType == StorageType.String)
            return par.AsString() ?? "";

        var value = "";
        if (par.StorageType == StorageType.Double)
        {
            var dnew = par.AsDouble();
            var UnitTypeId = par.GetUnitTypeId();
            dnew = UnitUtils.ConvertFromInternalUnits(dnew, UnitTypeId);
            value = dnew.ToString("F2");
        }

        if (par.StorageType == StorageType.ElementId || par.StorageType == StorageType.Integer)
            return par.AsValueString();
        return value;
    }
}
