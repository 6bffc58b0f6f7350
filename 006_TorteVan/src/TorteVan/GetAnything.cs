/*
 * Collects parameter names from Revit elements so a caller can offer them for selection. Most
 * methods pick elements by category name or by BuiltInCategory filters and read each element's
 * parameters together with those of its type. They then either take the union of the names or keep
 * only the names that every element has. The BuiltInCategory overload of
 * GetUniqParametersSelectCategories feeds GetUniqParametersFromElements, which calls
 * GetElementParametersInfo once per element. The other methods each work alone, and no state is
 * kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Security.Cryptography;
using System.CodeDom;
using Autodesk.Revit.UI;
using TorteVan;
using System.Windows.Shell;

namespace TorteVan
{
    public static class GetAnything
    {
        // Параметры типа String
        public static List<string> GetUniqTextParametersSelectCategories(Document doc, List<string> SelectCat)
        {
            // Returns the names of String parameters present on every element whose category name
            // is in SelectCat. Both instances and element types are scanned, and the result keeps
            // the order of the first matching element.
            IList<Element> TypeElements = new FilteredElementCollector(doc).WhereElementIsElementType().ToElements();
            IList<Element> InstanceElements = new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements();
            List<Element> AllElements = new List<Element>();
            AllElements.AddRange(InstanceElements.ToArray());
            AllElements.AddRange(TypeElements.ToArray());
            List<Element> FilterElements = new List<Element>();
            foreach (Element el in AllElements)
            {
                if (el.Category != null)
                {
                    string cat = el.Category.Name;
                    if (SelectCat.Contains(cat))
                    {
                        FilterElements.Add(el);
                    }
                }
            }

            List<string> res = new List<string>();
            // The first element seeds res, and each later element prunes it. Example: element A
            // has {Mark, Comments} and B has {Comments}; res becomes {Mark, Comments}, then
            // {Comments}.
            int first_iteration = 0;
            foreach (Element element in FilterElements)
            {
                List<string> TempParam = new List<string>();
                foreach (Parameter parameter in element.Parameters)
                {
                    if (!TempParam.Contains(parameter.Definition.Name))
                    {
                        if (parameter.StorageType == StorageType.String)
                        {
                            TempParam.Add(parameter.Definition.Name);
                        }
                    }
                }
                // Type parameters are merged in, so a name counts as present whether it sits on
                // the instance or on its type.
                Element elver = doc.GetElement(element.GetTypeId());
                if (elver != null)
                {
                    foreach (Parameter parameter in elver.Parameters)
                    {
                        if (!TempParam.Contains(parameter.Definition.Name))
                        {
                            if (parameter.StorageType == StorageType.String)
                            {
                                TempParam.Add(parameter.Definition.Name);
                            }
                        }
                    }
                }

                if (first_iteration == 0)
                {
                    foreach (string par in TempParam)
                    {
                        res.Add(par);
                    }
                }
                first_iteration = 1;

                if (first_iteration == 1)
                {
                    // A copy (ToList) is iterated because res is changed inside the loop. For the
                    // first element this pass removes nothing, since res was just copied from
                    // TempParam.
                    foreach (string par in res.ToList())
                    {
                        if (!TempParam.Contains(par))
                        {
                            res.Remove(par);
                        }
                    }
                }
            }
            // Empty when no element matches SelectCat, or when no String name is shared by all of
            // the matching elements.
            return res;
        }
        public static List<string> GetTextParametersSelectCategories(Document doc, List<string> SelectCat)
        {
            // Uses the same element selection as GetUniqTextParametersSelectCategories but takes
            // the union. It returns every String parameter name found on any matching element or
            // its type, once each.
            IList<Element> TypeElements = new FilteredElementCollector(doc).WhereElementIsElementType().ToElements();
            IList<Element> InstanceElements = new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements();
            List<Element> AllElements = new List<Element>();
            AllElements.AddRange(InstanceElements.ToArray());
            AllElements.AddRange(TypeElements.ToArray());
            List<Element> FilterElements = new List<Element>();
            foreach (Element el in AllElements)
            {
                if (el.Category != null)
                {
                    string cat = el.Category.Name;
                    if (SelectCat.Contains(cat))
                    {
                        FilterElements.Add(el);
                    }
                }
            }

            List<string> res = new List<string>();
            foreach (Element element in FilterElements)
            {
                foreach (Parameter parameter in element.Parameters)
                {
                    if (!res.Contains(parameter.Definition.Name))
                    {
                        if (parameter.StorageType == StorageType.String)
                        {
                            if (!res.Contains(parameter.Definition.Name))
                            {
                                res.Add(parameter.Definition.Name);
                            }
                        }
                    }
                }
                Element elver = doc.GetElement(element.GetTypeId());
                if (elver != null)
                {
                    foreach (Parameter parameter in elver.Parameters)
                    {
                        if (!res.Contains(parameter.Definition.Name))
                        {
                            if (parameter.StorageType == StorageType.String)
                            {
                                if (!res.Contains(parameter.Definition.Name))
                                {
                                    res.Add(parameter.Definition.Name);
                                }
                            }
                        }
                    }
                }
            }
            // List.Sort with no comparer uses the default culture-sensitive string comparison.
            res.Sort();
            return res;
        }
        // Параметры с семейств
        public static List<string> GetUniqParametersSelectFamilyTypes(Document doc, List<ElementId> SelectElements)
        {
            // Returns the names, of any storage type, shared by every listed element, with each
            // element's type parameters counted as its own. Names are compared ordinally. An empty
            // SelectElements gives an empty list, and every id must resolve to an element because
            // el is dereferenced directly.
            List<string> res = new List<string>();
            int first_iteration = 0;
            List<string> TempResT = new List<string>();
            foreach (ElementId id in SelectElements)
            {
                Element el = doc.GetElement(id);
                List<string> TempParam = (from Parameter x in el.Parameters select x.Definition.Name).Distinct().ToList();
                Element elType = doc.GetElement(el.GetTypeId());
                if (elType != null)
                {
                    // Only type names not already on the instance are appended, so TempParam stays
                    // free of duplicates.
                    TempParam.AddRange((from Parameter x in elType.Parameters where !TempParam.Contains(x.Definition.Name) select x.Definition.Name).Distinct().ToList());
                }

                if (first_iteration == 0)
                {
                    foreach (string par in TempParam)
                    {
                        res.Add(par);
                    }
                }
                first_iteration = 1;
                // TempResT is a copy, so names can be removed from it while res is enumerated. res
                // is then replaced by the pruned copy. Example: res {A, B, C} and an element with
                // {A, C} leave {A, C}.
                TempResT = res.ToList();

                if (first_iteration == 1)
                {
                    foreach (var par in res)
                    {
                        if (!TempParam.Contains(par, StringComparer.Ordinal))
                        {
                            TempResT.Remove(par);
                        }
                    }
                }
                res = TempResT.ToList();
            }
            // Returns TempResT, which equals res after the last pass, or stays empty when no ids
            // were given.
            return TempResT;
        }
        public static List<string> GetUniqParametersSelectCategories(Document doc, List<string> SelectCat)
        {
            // Instance-only counterpart: keeps the names, of any storage type, that every instance
            // in SelectCat has on itself or its type.
            IList<Element> InstanceElements = new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements();
            List<Element> AllElements = new List<Element>();
            AllElements.AddRange(InstanceElements.ToArray());
            List<Element> FilterElements = new List<Element>();
            foreach (Element el in AllElements)
            {
                if (el.Category != null)
                {
                    string cat = el.Category.Name;
                    if (SelectCat.Contains(cat))
                    {
                        FilterElements.Add(el);
                    }
                }
            }
            List<string> res = new List<string>();
            int first_iteration = 0;
            foreach (Element element in FilterElements)
            {
                List<string> TempParam = new List<string>();
                foreach (Parameter parameter in element.Parameters)
                {
                    if (!TempParam.Contains(parameter.Definition.Name))
                    {
                        TempParam.Add(parameter.Definition.Name);
                    }
                }
                Element elver = doc.GetElement(element.GetTypeId());
                if (elver != null)
                {
                    foreach (Parameter parameter in elver.Parameters)
                    {
                        if (!TempParam.Contains(parameter.Definition.Name))
                        {
                            TempParam.Add(parameter.Definition.Name);
                        }
                    }
                }

                // The intersection step comes before the seeding step, so the first element, with
                // first_iteration still 0, only seeds res. After that, res follows the current
                // element's order, filtered to names already in res.
                if (first_iteration == 1)
                {
                    List<string> TempResT = new List<string>();
                    foreach (string se in TempParam)
                    {
                        if (res.Contains(se))
                        {
                            TempResT.Add(se);
                        }
                    }
                    res = TempResT;
                }
                if (first_iteration == 0)
                {
                    foreach (string se in TempParam)
                    {
                        res.Add(se);
                    }

                    first_iteration = 1;
                }
            }
            return res;
        }
        // Текстовые параметры из категории
        public static List<string> GetTextParam(Document doc, BuiltInCategory bic)
        {
            // Lists the display labels of String parameters that ParameterFilterUtilities reports
            // as filterable for the single category bic, sorted. doc.Settings.Categories[bic] must
            // resolve for the Id lookup to succeed.
            List<string> res = new List<string>();
            List<ElementId> bindableElementCategories = new List<ElementId>();
            bindableElementCategories.Add(doc.Settings.Categories[bic].Id);
            List<ElementId> categoryBindableParameters = ParameterFilterUtilities.GetFilterableParametersInCommon(doc, bindableElementCategories).ToList();
            foreach (ElementId categoryBindableParameter in categoryBindableParameters)
            {
                // A negative id is read as a built-in parameter. It is cast to BuiltInParameter,
                // its storage type is checked, and its label is taken from LabelUtils.
                if (categoryBindableParameter.IntegerValue < 0)
                {
                    BuiltInParameter? nullable = (BuiltInParameter)categoryBindableParameter.IntegerValue;
                    if (doc.get_TypeOfStorage(nullable.GetValueOrDefault()) == StorageType.String)
                    {
                        res.Add(LabelUtils.GetLabelFor(nullable.GetValueOrDefault()));
                    }
                }
                else
                {
                    // A non-negative id is looked up as a ParameterElement. Its name is added only
                    // when the definition's data type is SpecTypeId.String.Text.
                    ParameterElement parameterElement = doc.GetElement(categoryBindableParameter) as ParameterElement;
                    Definition definition = parameterElement.GetDefinition();
                    if (definition.GetDataType() == SpecTypeId.String.Text)
                    {
                        res.Add(doc.GetElement(categoryBindableParameter).Name);
                    }
                }
            }
            res.Sort();
            return res;
        }
       
        // Пространства
        public static List<string> GetWorkSetsRoom(Document doc, BuiltInCategory bic)
        {
            // Collects the distinct AsValueString texts of one parameter, picked by a fixed id,
            // across all instances of category bic, then sorts them. Elements without that
            // parameter add nothing.
            var res = new List<string>();

            IList<Element> ElementsInCategory = new FilteredElementCollector(doc).OfCategory(bic).WhereElementIsNotElementType().ToElements();
            foreach (Element el in ElementsInCategory)
            {
                foreach (Parameter par in el.Parameters)
                {
                    // ElementId equality compares the stored integer, so a freshly built ElementId
                    // matches the parameter's id.
                    if (par.Id == new ElementId(-1012113))
                    {
                        if (!res.Contains(par.AsValueString()))
                        {
                            res.Add(par.AsValueString());
                        }
                    }
                }
            }
            res.Sort();
            return res;
        }

       
        // Помощник для параметров из семейств
        public static List<string> GetUniqTextParametersSelectCategoriesForWrite(Document doc, List<string> SelectCat)
        {
            // Keeps only the writable String parameter names shared by all instances in SelectCat,
            // with type parameters included. A name that is read-only on one element is absent
            // from that element's list, so it drops out of the result.
            IList<Element> InstanceElements = new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements();

            // Фильтрация элементов по категории
            List<Element> FilterElements = InstanceElements
                .Where(x => x.Category != null && x.Category.Name != null && SelectCat.Contains(x.Category.Name))
                .Select(x => x)
                .ToList();

            List<string> res = new List<string>();
            int first_iteration = 0;

            foreach (Element element in FilterElements)
            {
                // Получаем параметры элемента, которые можно записать
                List<string> TempParam = element.Parameters.Cast<Parameter>()
                    .Where(x => x.StorageType == StorageType.String && !x.IsReadOnly)
                    .Select(x => x.Definition.Name)
                    .Distinct()
                    .ToList();

                // Добавляем параметры из типа элемента, если они не повторяются
                Element elver = doc.GetElement(element.GetTypeId());
                if (elver != null)
                {
                    TempParam.AddRange(
                        elver.Parameters.Cast<Parameter>()
                            .Where(x => x.StorageType == StorageType.String && !x.IsReadOnly && !TempParam.Contains(x.Definition.Name))
                            .Select(x => x.Definition.Name)
                            .Distinct()
                            .ToList());
                }

                if (first_iteration == 0)
                {
                    // The first element seeds res, and each later element narrows it with
                    // Intersect, which also removes duplicates. Example: {Mark, Comments} followed
                    // by {Comments, Note} gives {Comments}.
                    res = TempParam.ToList();
                    first_iteration = 1;
                }

                else if (first_iteration != 0)
                {
                    res = res.Intersect(TempParam).ToList();
                }
            }

            return res;
        }
        public static List<string> GetUniqParametersSelectCategories(Document doc, List<BuiltInCategory> SelectCat, List<StorageType> ListStorageType, bool type, bool inAllElements, bool onlyAllowedtoWrite)
        {
            // An empty category list returns an empty result at once, before any filter is built.
            if (SelectCat.Count == 0)
                return new List<string>();

            IList<ElementFilter> elements_filters = new List<ElementFilter>();

            foreach (BuiltInCategory bic in SelectCat)
            {
                ElementCategoryFilter elCatFilter = new ElementCategoryFilter(bic);
                elements_filters.Add(elCatFilter);
            }
            // The OR filter accepts elements in any one of the categories, so a single collector
            // pass gathers them all.
            LogicalOrFilter Lf = new LogicalOrFilter(elements_filters);

            List<Element> FilterElements = new FilteredElementCollector(doc)
                .WherePasses(Lf)
                .WhereElementIsNotElementType()
                .ToElements()
                .ToList();

            // Arguments pass through unchanged. An empty ListStorageType means any storage type,
            // type adds type parameters, inAllElements chooses intersection over union, and
            // onlyAllowedtoWrite drops read-only parameters.
            List<string> res = GetUniqParametersFromElements(FilterElements, ListStorageType, type, inAllElements, onlyAllowedtoWrite);
            return res;
        }
        public static List<string> GetUniqParametersFromElements(List<Element> ListElements, List<StorageType> ListStorageType, bool type, bool inAllElements, bool onlyAllowedtoWrite)
        {
            List<string> res = new List<string>();

            // Each element is reduced to its filtered Parameter list. Only Definition.Name is used
            // afterwards, so a name found on both the instance and its type counts once.
            List<ElementParametersInfo> ListElementInfo = ListElements
                .Select(x => GetElementParametersInfo(x, ListStorageType, type, onlyAllowedtoWrite)).ToList();

            if (ListElementInfo.Count != 0)
            {
                // Intersection keeps the names every element has, and union keeps the names any
                // element has. Example: {A, B} and {B, C} give {B} or {A, B, C}.
                if (inAllElements)
                {
                    res = ListElementInfo[0].ListParameters.Select(x => x.Definition.Name).ToList();
                    for (int i = 1; i < ListElementInfo.Count; i++)
                        res = res.Intersect(ListElementInfo[i].ListParameters.Select(x => x.Definition.Name).ToList()).ToList();
                }
                else
                {
                    res = ListElementInfo[0].ListParameters.Select(x => x.Definition.Name).ToList();
                    for (int i = 1; i < ListElementInfo.Count; i++)
                        res = res.Union(ListElementInfo[i].ListParameters.Select(x => x.Definition.Name).ToList()).ToList();
                }
            }
            // Distinct also covers the single-element case, where the first list is taken as is
            // and may hold the same name twice.
            res = res.Distinct().ToList();
            res.Sort(new NameComparer());
            return res;
        }
        public static ElementParametersInfo GetElementParametersInfo(Element el, List<StorageType> ListStorageType, bool type, bool onlyAllowedtoWrite)
        {
            ElementParametersInfo res = new ElementParametersInfo();
            res.el = el;

            List<Parameter> TempParam = new List<Parameter>();
            // An empty ListStorageType applies no storage-type filter and keeps all parameters.
            if (ListStorageType.Count == 0)
                TempParam = el.Parameters.Cast<Parameter>().ToList();
            else
                TempParam = el.Parameters.Cast<Parameter>().Where(x => ListStorageType.Contains(x.StorageType)).Select(x => x).ToList();
            // Type parameters are appended only when type is set and the type element resolves.
            // They may repeat names already taken from the instance.
            if (type &&
                el.GetTypeId() != null &&
                el.Document.GetElement(el.GetTypeId()) != null)
            {
                Element TempElement = el.Document.GetElement(el.GetTypeId());
                if (ListStorageType.Count == 0)
                    TempParam.AddRange(TempElement.Parameters.Cast<Parameter>().ToList().ToArray());
                else
                    TempParam.AddRange(TempElement.Parameters.Cast<Parameter>()
                        .Where(x => ListStorageType.Contains(x.StorageType))
                        .Select(x => x).ToList().ToArray());
            }

            // The read-only filter runs after the merge, so it applies to instance and type
            // parameters alike.
            if (onlyAllowedtoWrite)
                TempParam = TempParam.Where(x => !x.IsReadOnly).ToList();

            res.ListParameters = TempParam;

            return res;
        }

        public static List<ParameterInfo> GetUniqParametersSelectFamilies(List<Element> SelectElements)
        {
            // Returns the parameters common to every non-null element as ParameterInfo records.
            // Shared parameters are identified by GUID text and the rest by ElementId text, and
            // isParType marks those read from the type.
            List<ParameterInfo> res = new List<ParameterInfo>();
            List<ParameterInfo> TempResT = new List<ParameterInfo>();
            foreach (Element el in SelectElements)
            {
                if (el == null)
                {
                    continue;
                }
                List<ParameterInfo> TempParam = new List<ParameterInfo>();
                foreach (Parameter param in el.Parameters)
                {
                    // Parameters with StorageType.None are left out of both the instance and the
                    // type lists.
                    if (param.StorageType != StorageType.None)
                    {
                        if (param.IsShared && param.GUID != null)
                            TempParam.Add(new ParameterInfo(param.Definition.Name, param.StorageType, param.GUID.ToString(), false, !param.IsReadOnly));
                        else
                            TempParam.Add(new ParameterInfo(param.Definition.Name, param.StorageType, param.Id.ToString(), false, !param.IsReadOnly));
                    }
                }
                Element elType = el.Document.GetElement(el.GetTypeId());
                if (elType != null)
                {
                    foreach (Parameter param in elType.Parameters)
                    {
                        if (param.StorageType != StorageType.None)
                        {
                            if (param.IsShared && param.GUID != null)
                                TempParam.Add(new ParameterInfo(param.Definition.Name, param.StorageType, param.GUID.ToString(), true, !param.IsReadOnly));
                            else
                                TempParam.Add(new ParameterInfo(param.Definition.Name, param.StorageType, param.Id.ToString(), true, !param.IsReadOnly));
                        }
                    }
                }

                TempParam = TempParam.OrderBy(x => x.parameterName).ToList();

                // An empty res is filled from the current element; otherwise it is intersected
                // through ParameterInfoComparer, whose rules decide which records count as equal.
                // If an intersection leaves res empty, the next element refills it.
                if (res.Count == 0)
                    res = TempParam.ToList();
                else
                {
                    res = res.Intersect(TempParam, new ParameterInfoComparer()).ToList();
                }
            }

            // The final list is ordered by parameter name.
            res = res.OrderBy(x => x.parameterName).ToList();
            return res;
        }
    }
}
