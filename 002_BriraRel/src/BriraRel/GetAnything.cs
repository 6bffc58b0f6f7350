/*
 * Gathers parameter names from Revit elements to offer as choices, plus the distinct string values
 * of one parameter. Elements are collected by category, each element's parameters (optionally with
 * its type's) are filtered by storage type or data-type id, and the names are combined across
 * elements by intersection (names every element has) or by union. ElementParametersInfo carries
 * each element with its filtered parameters between the per-element and combining steps. Some
 * methods sort with NameComparer, some with the default string comparer, and two return names in
 * first-seen order.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BriraRel
{
    public static class GetAnything
    {
        /// <summary>
        /// Returns names of parameters common to every instance (non-type element) in the chosen
        /// categories. An empty category list returns an empty list before any filter is built.
        /// </summary>
        public static List<string> GetUniqParametersSelectCategories(Document doc, List<BuiltInCategory> SelectCat, List<StorageType> ListStorageType, bool type)
        {
            if (SelectCat.Count == 0)
                return new List<string>();


            IList<ElementFilter> filters = new List<ElementFilter>();
            foreach (BuiltInCategory bic in SelectCat)
            {
                ElementCategoryFilter ecf = new ElementCategoryFilter(bic);
                filters.Add(ecf);
            }

            // The OR filter lets an element pass if it belongs to any one of the selected
            // categories.
            LogicalOrFilter logicalOrFilter = new LogicalOrFilter(filters);
            List<Element> ListElements = new FilteredElementCollector(doc).WherePasses(logicalOrFilter).WhereElementIsNotElementType().ToElements().ToList();
            List<string> ls = GetUniqParametersFromElements(ListElements, ListStorageType, type);

            return ls;
        }
        /// <summary>
        /// Seeds the result with the first element's parameter names and intersects with each
        /// following element's names. With elements A {Mark, Comments} and B {Mark}, the result is
        /// {Mark}. An empty storage-type list means no filtering. No elements gives an empty list.
        /// </summary>
        public static List<string> GetUniqParametersFromElements(List<Element> ListElements, List<StorageType> ListStorageType, bool type)
        {
            List<string> ls = new List<string>();
            List<ElementParametersInfo> ls_info = ListElements.Select(x => GetElementParametersInfo(x, ListStorageType, type)).ToList();

            if (ls_info.Count != 0)
            {
                ls = ls_info[0].ListParameters.Select(x => x.Definition.Name).ToList();
                for (int i = 1; i < ls_info.Count; i++)
                    ls = ls.Intersect(ls_info[i].ListParameters.Select(x => x.Definition.Name).ToList()).ToList();
            }
            // Intersect already removes duplicates, but with a single element no Intersect runs,
            // so a name present on both instance and type would otherwise appear twice.
            ls = ls.Distinct().ToList();
            ls.Sort(new NameComparer());
            return ls;
        }

        /// <summary>
        /// Collects the element's parameters, keeping only the listed storage types unless the list
        /// is empty. When type is true and the element has a valid type id, the type element's
        /// parameters are appended under the same filter.
        /// </summary>
        public static ElementParametersInfo GetElementParametersInfo(Element el, List<StorageType> ListStorageType, bool type)
        {
            ElementParametersInfo epi = new ElementParametersInfo();
            epi.el = el;
            List<Parameter> ls = new List<Parameter>();
            if (ListStorageType.Count == 0)
                ls = el.Parameters.Cast<Parameter>().ToList();
            else
                ls = el.Parameters.Cast<Parameter>().Where(x => ListStorageType.Contains(x.StorageType)).Select(x => x).ToList();

            if (type && el.GetTypeId() != null && el.GetTypeId() != ElementId.InvalidElementId)
            {
                Element el_ = el.Document.GetElement(el.GetTypeId());
                if (ListStorageType.Count == 0)
                    ls.AddRange(el_.Parameters.Cast<Parameter>().ToList().ToArray());
                else
                    ls.AddRange(el_.Parameters.Cast<Parameter>().Where(x => ListStorageType.Contains(x.StorageType)).Select(x => x).ToList().ToArray());
            }
            epi.ListParameters = ls;
            return epi;
        }

        /// <summary>
        /// Returns the sorted distinct non-null string values of the named parameter across
        /// instances of one category. Only the first parameter with that name on each element is
        /// read.
        /// </summary>
        public static List<string> GetValuesRoomsParameters(string par, Document doc, BuiltInCategory bic)
        {
            List<Element> ss = new FilteredElementCollector(doc).OfCategory(bic).WhereElementIsNotElementType().ToElements().ToList();

            List<string> ls = new List<string>();
            foreach (Element Item in ss)
            {
                Parameter p = Item.GetParameters(par).FirstOrDefault();
                if (p != null)
                {
                    string cn = p.AsString();
                    if (!ls.Contains(cn) && cn != null)
                        ls.Add(cn);
                }
            }
            ls.Sort();
            return ls;

        }
        /// <summary>
        /// Like the storage-type overload, but filters by data-type id, and inAllElements chooses
        /// between intersection (names on every element) and union (names on any element).
        /// </summary>
        public static List<string> GetUniqParametersFromElements(List<Element> ListElements, List<string> ListParameterTypeType, bool type, bool inAllElements)
        {
            // The regex strips a trailing hyphen-and-number suffix, so "abc-2.0.0" becomes "abc".
            // The parameter side is stripped the same way, so matching ignores that suffix.
            ListParameterTypeType = ListParameterTypeType.Select(x => Regex.Replace(x, @"-\d+(\.\d+)*$", "")).ToList();
            List<string> ls = new List<string>();
            List<ElementParametersInfo> ls_info = ListElements.Select(x => GetElementParametersInfo(x, ListParameterTypeType, type)).ToList();

            if (ls_info.Count != 0)
            {
                if (inAllElements)
                {
                    ls = ls_info[0].ListParameters.Select(x => x.Definition.Name).ToList();
                    for (int i = 1; i < ls_info.Count; i++)
                        ls = ls.Intersect(ls_info[i].ListParameters.Select(x => x.Definition.Name).ToList()).ToList();
                }
                else
                {
                    ls = ls_info[0].ListParameters.Select(x => x.Definition.Name).ToList();
                    for (int i = 1; i < ls_info.Count; i++)
                        ls = ls.Union(ls_info[i].ListParameters.Select(x => x.Definition.Name).ToList()).ToList();
                }
            }
            ls = ls.Distinct().ToList();
            ls.Sort(new NameComparer());
            return ls;
        }

        /// <summary>
        /// Same shape as the storage-type overload, but each parameter is kept when its
        /// definition's data-type id, with the suffix stripped, is in the list.
        /// </summary>
        public static ElementParametersInfo GetElementParametersInfo(Element el, List<string> ListParameterTypeType, bool type)
        {
            ElementParametersInfo epi = new ElementParametersInfo();
            epi.el = el;
            List<Parameter> ls = new List<Parameter>();
            if (ListParameterTypeType.Count == 0)
                ls = el.Parameters.Cast<Parameter>().ToList();
            else
                ls = el.Parameters.Cast<Parameter>().Where(x => ListParameterTypeType.Contains(Regex.Replace(x.Definition.GetDataType().TypeId, @"-\d+(\.\d+)*$", ""))).Select(x => x).ToList();

            if (type && el.GetTypeId() != null && el.GetTypeId() != ElementId.InvalidElementId)
            {
                Element el_ = el.Document.GetElement(el.GetTypeId());
                if (ListParameterTypeType.Count == 0)
                    ls.AddRange(el_.Parameters.Cast<Parameter>().ToList().ToArray());
                else
                    ls.AddRange(el_.Parameters.Cast<Parameter>().Where(x => ListParameterTypeType.Contains(Regex.Replace(x.Definition.GetDataType().TypeId, @"-\d+(\.\d+)*$", ""))).Select(x => x).ToList().ToArray());
            }
            epi.ListParameters = ls;
            return epi;
        }

        /// <summary>
        /// Returns the names of String-storage parameters present on every instance in the chosen
        /// categories, counting each instance's type parameters as its own.
        /// </summary>
        public static List<string> GetUniqTextParametersSelectCategories(Document doc, List<ElementId> SelectCat)
        {
            if (SelectCat.Count == 0)
                return new List<string>();

            IList<ElementFilter> filters = new List<ElementFilter>();
            foreach (ElementId item in SelectCat)
                filters.Add(new ElementCategoryFilter(item));

            LogicalOrFilter logicalOrFilter = new LogicalOrFilter(filters);
            List<Element> ListElementIntance = new FilteredElementCollector(doc).WherePasses(logicalOrFilter).WhereElementIsNotElementType().ToElements().ToList();
            List<string> UniqParam = new List<string>();
            // base_stat marks whether the running set has been seeded. On the first element it is
            // 0, so UniqParam becomes that element's names. From the second element on, the
            // running set is narrowed to names the current element also has.
            int base_stat = 0;
            foreach (Element Item in ListElementIntance)
            {
                List<Parameter> curParam = Item.Parameters.Cast<Parameter>().ToList();
                // The null check skips elements whose type id does not resolve to an element.
                Element item = doc.GetElement(Item.GetTypeId());

                if (item != null)
                    curParam.AddRange(item.Parameters.Cast<Parameter>().ToList());
                var curUniqParam = curParam.Where(x => x.StorageType == StorageType.String).Select(x => x.Definition.Name).Distinct().ToList();

                if (base_stat != 0)
                    curUniqParam = curUniqParam.Where(x => UniqParam.Contains(x)).ToList();

                if (base_stat == 0)
                    UniqParam = curUniqParam.ToList();

                base_stat = 1;
                if (base_stat == 1)
                    UniqParam = UniqParam.Intersect(curUniqParam).ToList();

            }
            // Sorted with the default string comparer, unlike the NameComparer used by the generic
            // overloads.
            UniqParam.Sort();
            List<string> ListNameParam = UniqParam;
            return ListNameParam;
        }

        /// <summary>
        /// Returns the union of String-storage parameter names over every element, instance or
        /// type, whose category id is in SelectCat. It scans the whole document and then filters by
        /// category. Names keep first-seen order and are not sorted.
        /// </summary>
        public static List<string> GetTextParametersSelectCategories(Document doc, List<ElementId> SelectCat)
        {
            IList<Element> CollectorTypes = new FilteredElementCollector(doc).WhereElementIsElementType().ToElements();
            IList<Element> CollectorElements = new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements();

            List<Element> ListElements = new List<Element>();
            ListElements.AddRange(CollectorElements.ToArray());
            ListElements.AddRange(CollectorTypes.ToArray());

            List<Element> ListElementIntance = new List<Element>();

            foreach (Element Item in ListElements)
            {
                Category cat = Item.Category;
                if (cat != null)
                {
                    string nm_cat = cat.Name;
                    if (SelectCat.Contains(cat.Id))
                    {
                        ListElementIntance.Add(Item);
                    }
                }
            }

            List<string> UniqParam = new List<string>();
            foreach (Element Item in ListElementIntance)
            {
                foreach (Parameter p in Item.Parameters)
                {
                    if (!UniqParam.Contains(p.Definition.Name))
                        if (p.StorageType == StorageType.String)
                            if (!UniqParam.Contains(p.Definition.Name))
                                UniqParam.Add(p.Definition.Name);
                }

                // The element's type parameters are added too, so a type-only text parameter is
                // listed even if no instance carries it.
                Element item = doc.GetElement(Item.GetTypeId());
                if (item != null)
                {
                    foreach (Parameter p in item.Parameters)
                    {
                        if (!UniqParam.Contains(p.Definition.Name))
                            if (p.StorageType == StorageType.String)
                                if (!UniqParam.Contains(p.Definition.Name))
                                {
                                    UniqParam.Add(p.Definition.Name);
                                }
                    }
                }

            }
            return UniqParam;
        }

        /// <summary>
        /// Returns String, Integer or Double parameter names shared by every matching element,
        /// instance or type. isIns includes the element's own parameters and isType its type's.
        /// With both false each current list is empty, so the result is empty.
        /// </summary>
        public static List<string> GetUniqTextDoubleIntParametersSelectCategories(Document doc, List<ElementId> SelectCat, bool isIns, bool isType)
        {
            IList<Element> CollectorTypes = new FilteredElementCollector(doc).WhereElementIsElementType().ToElements();
            IList<Element> CollectorElements = new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements();

            List<Element> ListElements = new List<Element>();
            ListElements.AddRange(CollectorElements.ToArray());
            ListElements.AddRange(CollectorTypes.ToArray());

            List<Element> ListElementIntance = new List<Element>();

            foreach (Element Item in ListElements)
            {
                Category cat = Item.Category;
                if (cat != null)
                {
                    string nm_cat = cat.Name;
                    if (SelectCat.Contains(cat.Id))
                    {
                        ListElementIntance.Add(Item);
                    }
                }
            }

            List<string> UniqParam = new List<string>();
            // The first element seeds UniqParam. RemoveAll then keeps only names the current
            // element has, which on the first pass changes nothing.
            int base_state = 0;
            foreach (Element Item in ListElementIntance)
            {
                List<string> curListUniqParam = new List<string>();
                if (isIns)
                {
                    foreach (Parameter p in Item.Parameters)
                    {
                        if (!curListUniqParam.Contains(p.Definition.Name))
                            if (p.StorageType == StorageType.String || p.StorageType == StorageType.Integer || p.StorageType == StorageType.Double)
                                curListUniqParam.Add(p.Definition.Name);
                    }
                }


                if (isType)
                {

                    Element item = doc.GetElement(Item.GetTypeId());
                    if (item != null)
                    {
                        foreach (Parameter p in item.Parameters)
                        {
                            if (!curListUniqParam.Contains(p.Definition.Name))

                                if (p.StorageType == StorageType.String || p.StorageType == StorageType.Integer || p.StorageType == StorageType.Double)
                                    curListUniqParam.Add(p.Definition.Name);
                        }
                    }
                }

                if (base_state == 0)
                {
                    foreach (string Item2 in curListUniqParam)
                    {
                        UniqParam.Add(Item2);
                    }
                }

                base_state = 1;

                if (base_state == 1)
                {
                    UniqParam.RemoveAll(x => !curListUniqParam.Contains(x));
                }
            }
            return UniqParam;
        }
    }
    /// <summary>
    /// Pairs an element with its filtered parameter list. GetElementParametersInfo uses the
    /// parameterless constructor and sets both properties afterwards.
    /// </summary>
    public class ElementParametersInfo
    {
        public Element el { get; set; }
        public List<Parameter> ListParameters { get; set; }
        public ElementParametersInfo(Element el, List<Parameter> ListParameters)
        {
            this.el = el;
            this.ListParameters = ListParameters;
        }

        public ElementParametersInfo()
        {
        }
    }
}
