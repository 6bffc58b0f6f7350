    /*
     * Collects names of Revit element parameters for filter choices. Each method first picks
     * elements: by built-in category through a collector filter, by category display name, by
     * category id, or by a list of element ids. It then reads instance parameters and, depending
     * on flags, the parameters of each element's type, keeping only certain storage or data types.
     * Names are then either intersected, so only names that every element has remain, or joined
     * into one list. The static overloads chain through GetElementParametersInfo and
     * GetUniqParametersFromElements and sort with NameComparer. The instance methods run their own
     * loops and share no state between calls.
     */
    using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using static Autodesk.Revit.DB.SpecTypeId;

namespace MelreRa
{
    /// <summary>
    /// Общий класс получения данных об элементах проекта
    /// </summary>
    public class GetAnything
    {
        #region Получение параметров для фильтров

        /// <summary>
        /// Получение уникальных параметров из элементов выбранных категорий
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="SelectCat"></param>
        /// <returns></returns>
        public static List<string> GetUniqParametersSelectCategories(Document doc, List<BuiltInCategory> SelectCat, List<StorageType> ListStorageType, bool type)
        {
            // An empty category list returns an empty list at once, so no collector or filter is
            // built.
            if (SelectCat.Count == 0) return new List<string>();

            IList<ElementFilter> ListFilter = new List<ElementFilter>();

            foreach (BuiltInCategory bic in SelectCat)
            {
                ElementCategoryFilter ec = new ElementCategoryFilter(bic);
                ListFilter.Add(ec);
            }
            // The OR filter lets through an element that belongs to any one of the chosen
            // categories.
            LogicalOrFilter lf = new LogicalOrFilter(ListFilter);
            // Only instances are collected here; type parameters are added later per element when
            // the type flag is set.
            List<Element> ListElements = new FilteredElementCollector(doc)
                .WherePasses(lf)
                .WhereElementIsNotElementType()
                .ToElements().ToList();
            
            // The result contains only the names common to every collected element, as computed by
            // GetUniqParametersFromElements.
            List<string> ListString = GetUniqParametersFromElements(ListElements, ListStorageType, type);
            return ListString;
        }
        /// <summary>
        /// Получение уникальных параметров из элементов 
        /// </summary>
        /// <param name="ListElements"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<string> GetUniqParametersFromElements(List<Element> ListElements, List<StorageType> ListStorageType, bool type)
        {
            List<string> ListString = new List<string>();
            // Each element becomes an ElementParametersInfo whose parameter list is already
            // narrowed by storage type and extended by type parameters if requested.
            List<ElementParametersInfo> ListElementParametersInfos = ListElements.Select(x => GetElementParametersInfo(x, ListStorageType, type)).ToList();
            if (ListElementParametersInfos.Count != 0)
            {
                // The first element's names seed the result, and each next element narrows it by
                // intersection. Example: A has Mark, Comments, Width and B has Mark, Width, so the
                // result is Mark, Width.
                ListString = ListElementParametersInfos[0].ListParameters.Select(x => x.Definition.Name).ToList();
                for (int i = 1; i < ListElementParametersInfos.Count; i++)
                    ListString = ListString.Intersect(ListElementParametersInfos[i].ListParameters.Select(x => x.Definition.Name).ToList()).ToList();
            }
            // Intersect already drops repeated names, but with a single element the seed list is
            // used as is. That list can repeat a name when the instance and its type both carry a
            // parameter of that name, so Distinct is needed here.
            ListString = ListString.Distinct().ToList();
            // The sorting order comes from NameComparer.
            ListString.Sort(new NameComparer());
            return ListString;
        }
        /// <summary>
        /// Получение параметров для одного элемента
        /// </summary>
        /// <param name="el"></param>
        /// <param name="ListStorageType"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static ElementParametersInfo GetElementParametersInfo(Element el, List<StorageType> ListStorageType, bool type)
        {
            ElementParametersInfo elementParametersInfo = new ElementParametersInfo();
            elementParametersInfo.el = el;
            List<Parameter> ListParametersElement = new List<Parameter>();
            // An empty storage-type list means no filtering, so every instance parameter is kept.
            if (ListStorageType.Count == 0)
                ListParametersElement = el.Parameters.Cast<Parameter>().ToList();
            else
                ListParametersElement = el.Parameters.Cast<Parameter>().Where(x => ListStorageType.Contains(x.StorageType)).Select(x => x).ToList();

            // With type set, the type's parameters are appended after the instance ones. No name
            // check is made, so the list may hold two parameters with the same name.
            if (type)
            {
                // GetElement returns null when the element has no type, for example when GetTypeId
                // gives an invalid id. Such elements keep only their instance parameters.
                if (el.Document.GetElement(el.GetTypeId()) != null)
                {
                    Element el_type = el.Document.GetElement(el.GetTypeId());
                    if (ListStorageType.Count == 0)
                        ListParametersElement.AddRange(el_type.Parameters.Cast<Parameter>().ToList().ToArray());
                    else
                        ListParametersElement.AddRange(el_type.Parameters.Cast<Parameter>().Where(x => ListStorageType.Contains(x.StorageType)).Select(x => x).ToList().ToArray());
                }
            }
            // The element reference was stored above, so callers receive the element together with
            // the parameters that were gathered.
            elementParametersInfo.ListParameters = ListParametersElement;
            return elementParametersInfo;
        }

        /// <summary>
        /// Получение уникальных текстовых параметров 
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="SelectCat"></param>
        /// <returns></returns>
        public List<string> GetUniqTextParametersSelectCategories(Document doc, List<string> SelectCat)
        {
            // Both element types and instances of the whole document are collected, and the
            // selected categories are filtered in memory below.
            IList<Element> el_t = new FilteredElementCollector(doc).WhereElementIsElementType().ToElements();
            IList<Element> el_not_t = new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements();


            // Instances come first and types after them. The first element in this order seeds the
            // result, so this order decides the order of the returned names.
            List<Element> ListElements = new List<Element>();
            ListElements.AddRange(el_not_t.ToArray());
            ListElements.AddRange(el_t.ToArray());
            List<Element> SelectElementsForChange = new List<Element>();
            foreach (Element el in ListElements)
            {
                // Elements without a category, such as many internal elements, are skipped, since
                // they cannot match any name.
                if (el.Category != null)
                {
                    string CategoryName = el.Category.Name;
                    // The match is on the category display name, so SelectCat must hold names
                    // exactly as Category.Name returns them.
                    if (SelectCat.Contains(CategoryName))
                    {
                        SelectElementsForChange.Add(el);
                    }
                }
            }

            List<string> TxBx_ComboDList = new List<string>();
            // i is 0 until the first matching element has been processed, and it marks when the
            // seed list must be filled.
            int i = 0;
            foreach (Element el in SelectElementsForChange)
            {
                List<string> lstPms = new List<string>();

                foreach (Parameter para in el.Parameters)
                {

                    // This check keeps each name only once per element, even when several
                    // parameters share a name.
                    if (!lstPms.Contains(para.Definition.Name))
                    {
                        if (para.StorageType == StorageType.String)
                        {
                            lstPms.Add(para.Definition.Name);
                        }
                    }

                }

                // The type's text parameters are added to the same per-element list, so a name
                // counts as present whether the instance or the type has it.
                var eltp = doc.GetElement(el.GetTypeId());
                if (eltp != null)
                {
                    foreach (Parameter para in eltp.Parameters)
                    {
                        if (!lstPms.Contains(para.Definition.Name))
                        {
                            if (para.StorageType == StorageType.String)
                            {
                                lstPms.Add(para.Definition.Name);
                            }
                        }

                    }
                }

                // The first element's names seed the result, and later elements only remove names
                // from it.
                if (i == 0)
                {
                    foreach (string s in lstPms)
                    {
                        TxBx_ComboDList.Add(s);
                    }
                }
                // Because i is set before the check below, the pruning runs for the first element
                // as well. For that element it removes nothing, since the seed equals its own
                // list.
                i = 1;


                if (i == 1)
                {

                    // The loop runs over a copy so that Remove on the original list does not break
                    // the enumeration. Example: the seed is Mark, Comments and the next element
                    // has only Mark, so Comments is removed.
                    foreach (string s in TxBx_ComboDList.ToList())
                    {
                        if (!lstPms.Contains(s))
                        {
                            TxBx_ComboDList.Remove(s);
                        }

                    }
                }
            }
            // The result is empty if no element matched, or if any matched element had no text
            // parameters at all.
            return TxBx_ComboDList;
        }
        /// <summary>
        /// Получить текстовые параметры из элементов
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="SelectCat"></param>
        /// <returns></returns>
        public List<string> GetTextParametersSelectCategories(Document doc, List<string> SelectCat)
        {
            // Same element gathering as in GetUniqTextParametersSelectCategories: all types and
            // instances, matched by category display name.
            IList<Element> el_t = new FilteredElementCollector(doc).WhereElementIsElementType().ToElements();
            IList<Element> el_not_t = new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements();


            List<Element> ListElements = new List<Element>();
            ListElements.AddRange(el_not_t.ToArray());
            ListElements.AddRange(el_t.ToArray());
            List<Element> SelectElementsForChange = new List<Element>();
            foreach (Element el in ListElements)
            {
                if (el.Category != null)
                {
                    string CategoryName = el.Category.Name;
                    if (SelectCat.Contains(CategoryName))
                    {
                        SelectElementsForChange.Add(el);
                    }
                }
            }

            // A single list is shared across all elements, so the result is the union of text
            // parameter names, not their intersection.
            List<string> lstPms = new List<string>();

            foreach (Element el in SelectElementsForChange)
            {

                // Names are added in the order they are first met, and the returned list is not
                // sorted.
                foreach (Parameter para in el.Parameters)
                {

                    if (!lstPms.Contains(para.Definition.Name))
                    {
                        if (para.StorageType == StorageType.String)
                        {
                            if (!lstPms.Contains(para.Definition.Name))
                            {
                                lstPms.Add(para.Definition.Name);
                            }
                        }
                    }

                }

                // The type's text parameters are merged into the same union, so names that exist
                // only on types appear too.
                var eltp = doc.GetElement(el.GetTypeId());
                if (eltp != null)
                {
                    foreach (Parameter para in eltp.Parameters)
                    {
                        if (!lstPms.Contains(para.Definition.Name))
                        {
                            if (para.StorageType == StorageType.String)
                            {
                                if (!lstPms.Contains(para.Definition.Name))
                                {
                                    lstPms.Add(para.Definition.Name);
                                }

                            }
                        }

                    }
                }


            }
            // An empty selection or no matching elements gives an empty list.
            return lstPms;
        }
        /// <summary>
        /// Получить параметры из элементов 
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="SelectElements"></param>
        /// <returns></returns>
        public List<string> GetUniqParametersSelectFamilyTypes(Document doc, List<ElementId> SelectElements)
        {
            // TxBx_ComboDList holds the names still common after the elements seen so far.
            // TxBx_ComboDList2 is a working copy from which names are removed.
            List<string> TxBx_ComboDList = new List<string>();
            int i = 0;
            List<string> TxBx_ComboDList2 = new List<string>();
            foreach (ElementId elId in SelectElements)
            {
                // Every id is expected to resolve to an element, because its Parameters are read
                // right away.
                Element el = doc.GetElement(elId);
                List<string> lstPms = new List<string>();

                foreach (Parameter para in el.Parameters)
                {

                    if (!lstPms.Contains(para.Definition.Name))
                    {
                        // Parameters with StorageType.None carry no value and are left out, and
                        // every other storage type is kept.
                        if (para.StorageType != StorageType.None)
                        {
                            lstPms.Add(para.Definition.Name);
                        }
                    }

                }

                // The element's type, if it has one, adds its parameters to the same per-element
                // set.
                var eltp = doc.GetElement(el.GetTypeId());
                if (eltp != null)
                {
                    foreach (Parameter para in eltp.Parameters)
                    {
                        if (!lstPms.Contains(para.Definition.Name))
                        {
                            if (para.StorageType != StorageType.None)
                            {
                                lstPms.Add(para.Definition.Name);
                            }
                        }

                    }
                }

                // Only the first id seeds the common list. Every later element can only remove
                // names from it.
                if (i == 0)
                {
                    foreach (string s in lstPms)
                    {
                        TxBx_ComboDList.Add(s);
                    }
                }
                i = 1;
                // The removals go to the copy, so the loop below can walk the unchanged list
                // safely.
                TxBx_ComboDList2 = TxBx_ComboDList.ToList();

                if (i == 1)
                {

                    foreach (string s in TxBx_ComboDList)
                    {
                        // The comparison is ordinal, so names must match exactly, including case.
                        if (!lstPms.Contains(s, StringComparer.Ordinal))
                        {
                            TxBx_ComboDList2.Remove(s);
                        }

                    }
                }
                // The trimmed copy becomes the current common list for the next element.
                TxBx_ComboDList = TxBx_ComboDList2.ToList();

            }
            // The copy is returned. When SelectElements is empty it is still the empty list
            // created at the start.
            return TxBx_ComboDList2;
        }
        /// <summary>
        /// Получить параметры из элементов 
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="SelectCat"></param>
        /// <returns></returns>
        public List<string> GetUniqParametersSelectCategories(Document doc, List<string> SelectCat)
        {

            // Only instances are collected here, and element types are not matched against the
            // categories.
            IList<Element> el_not_t = new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements();


            List<Element> ListElements = new List<Element>();
            ListElements.AddRange(el_not_t.ToArray());
            List<Element> SelectElementsForChange = new List<Element>();
            foreach (Element el in ListElements)
            {
                if (el.Category != null)
                {
                    string CategoryName = el.Category.Name;
                    if (SelectCat.Contains(CategoryName))
                    {
                        SelectElementsForChange.Add(el);
                    }
                }
            }

            List<string> TxBx_ComboDList = new List<string>();
            int i = 0;
            foreach (Element el in SelectElementsForChange)
            {
                List<string> lstPms = new List<string>();

                // All parameters are taken regardless of storage type, including those of
                // StorageType.None.
                foreach (Parameter para in el.Parameters)
                {

                    if (!lstPms.Contains(para.Definition.Name))
                    {
                        lstPms.Add(para.Definition.Name);
                    }

                }

                var eltp = doc.GetElement(el.GetTypeId());
                if (eltp != null)
                {
                    foreach (Parameter para in eltp.Parameters)
                    {
                        if (!lstPms.Contains(para.Definition.Name))
                        {
                            lstPms.Add(para.Definition.Name);
                        }

                    }
                }

                // The intersection step comes before seeding, so the first element only seeds and
                // later elements narrow the list. Because ListS is built by walking the current
                // element's names, the result follows the last element's parameter order.
                if (i == 1)
                {
                    List<string> ListS = new List<string>();

                    foreach (string s in lstPms)
                    {
                        if (TxBx_ComboDList.Contains(s))
                        {
                            ListS.Add(s);
                        }
                    }
                    TxBx_ComboDList = ListS;
                }
                // Setting i to 1 inside this branch makes sure the seeding runs exactly once.
                if (i == 0)
                {
                    foreach (string s in lstPms)
                    {
                        TxBx_ComboDList.Add(s);
                    }
                    i = 1;
                }

            }

            // An empty list is returned when no instance of the named categories exists.
            return TxBx_ComboDList;
        }

        /// <summary>
        /// Получить текстовые параметры выбранной категории
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="bic"></param>
        /// <returns></returns>
        public List<string> GetTextParam(Document doc, BuiltInCategory bic)
        {
            List<string> TxBx_ComboDList_Param = new List<string>();

            List<ElementId> paramIds = new List<ElementId> { };
            // The category id is what GetFilterableParametersInCommon expects. get_Item looks up
            // the category for the given BuiltInCategory.
            paramIds.Add(doc.Settings.Categories.get_Item(bic).Id);
            // Only parameters that Revit allows in view filters for this category are returned,
            // not every parameter that its elements carry.
            var categoryParameters = ParameterFilterUtilities.GetFilterableParametersInCommon(doc, paramIds).ToList();

            foreach (ElementId paramId in categoryParameters)
            {
                // A negative id in Revit denotes a built-in parameter, so its value can be cast
                // straight to BuiltInParameter.
                if (paramId.Value < 0)
                {
                    BuiltInParameter param = (BuiltInParameter)paramId.Value;
                    // For built-in parameters the storage type is read from the document, since
                    // there is no ParameterElement to ask.
                    if (doc.get_TypeOfStorage(param) == StorageType.String)
                    {

                        // LabelUtils gives the parameter's display label, so the names are the
                        // ones shown in the Revit interface.
                        TxBx_ComboDList_Param.Add(LabelUtils.GetLabelFor(param));
                    }
                }
                else
                {
                    // A non-negative id refers to a ParameterElement, such as a project or shared
                    // parameter, stored in the document.
                    Autodesk.Revit.DB.ParameterElement e = doc.GetElement(paramId) as Autodesk.Revit.DB.ParameterElement;
                    // The check is on the data type: only parameters whose spec is text are kept,
                    // not every parameter stored as a string.
                    if (e.GetDefinition().GetDataType() == SpecTypeId.String.Text)
                    {

                        TxBx_ComboDList_Param.Add(doc.GetElement(paramId).Name);
                    }

                }
            }

            // The default string comparer is used here, not NameComparer as in the static methods.
            TxBx_ComboDList_Param.Sort();
            return TxBx_ComboDList_Param;
        }
        /// <summary>
        /// Получить общие параметры длины из элементов
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="SelectElements"></param>
        /// <param name="checkType"></param>
        /// <returns></returns>
        public List<string> GetUniqLengthParametersSelectFamilyTypes(Document doc, List<ElementId> SelectElements, bool checkType)
        {
            // The same two-list intersection scheme as GetUniqParametersSelectFamilyTypes, limited
            // to length parameters.
            List<string> TxBx_ComboDList = new List<string>();
            int i = 0;
            List<string> TxBx_ComboDList2 = new List<string>();
            foreach (ElementId elId in SelectElements)
            {
                Element el = doc.GetElement(elId);
                List<string> lstPms = new List<string>();

                foreach (Parameter para in el.Parameters)
                {

                    if (!lstPms.Contains(para.Definition.Name))
                    {
                        if (para.StorageType != StorageType.None)
                        {
                            // A parameter is kept only when its data type equals
                            // SpecTypeId.Length. Other measurable values such as area or angle are
                            // left out.
                            if (para.Definition.GetDataType() == SpecTypeId.Length)
                                lstPms.Add(para.Definition.Name);
                        }
                    }

                }
                // With checkType false, length parameters that exist only on the type are ignored.
                // An element whose lengths all sit on its type then empties the common list.
                if (checkType)
                {
                    var eltp = doc.GetElement(el.GetTypeId());
                    if (eltp != null)
                    {
                        foreach (Parameter para in eltp.Parameters)
                        {
                            if (!lstPms.Contains(para.Definition.Name))
                            {
                                if (para.StorageType != StorageType.None)
                                {
                                    if (para.Definition.GetDataType() == SpecTypeId.Length)
                                        lstPms.Add(para.Definition.Name);
                                }
                            }

                        }
                    }
                }

                if (i == 0)
                {
                    foreach (string s in lstPms)
                    {
                        TxBx_ComboDList.Add(s);
                    }
                }
                // i becomes 1 after the first element, so the seeding above never runs again.
                i = 1;
                TxBx_ComboDList2 = TxBx_ComboDList.ToList();

                if (i == 1)
                {

                    foreach (string s in TxBx_ComboDList)
                    {
                        // Names are matched ordinally, so the match is exact and case-sensitive.
                        if (!lstPms.Contains(s, StringComparer.Ordinal))
                        {
                            TxBx_ComboDList2.Remove(s);
                        }

                    }
                }
                TxBx_ComboDList = TxBx_ComboDList2.ToList();

            }
            // Returns the names of the length parameters common to every given element. With no
            // ids the result is empty.
            return TxBx_ComboDList2;
        }
        /// <summary>
        /// Получить уникальные текстовые параметры из элементов из выбранных категорий
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="SelectCat"></param>
        /// <returns></returns>
        public List<string> GetUniqTextParametersSelectCategories(Document doc, List<ElementId> SelectCat)
        {
            // The same flow as the string-name overload, but categories are matched by ElementId.
            IList<Element> el_t = new FilteredElementCollector(doc).WhereElementIsElementType().ToElements();
            IList<Element> el_not_t = new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements();


            List<Element> ListElements = new List<Element>();
            ListElements.AddRange(el_not_t.ToArray());
            ListElements.AddRange(el_t.ToArray());
            List<Element> SelectElementsForChange = new List<Element>();
            foreach (Element el in ListElements)
            {
                if (el.Category != null)
                {
                    string CategoryName = el.Category.Name;
                    // Matching on the category id does not depend on the language of the category
                    // names.
                    if (SelectCat.Contains(el.Category.Id))
                    {
                        SelectElementsForChange.Add(el);
                    }
                }
            }

            List<string> TxBx_ComboDList = new List<string>();
            int i = 0;
            // For each element, text parameter names are gathered from the instance and its type.
            // The first element seeds the list and each later one removes the names it lacks.
            foreach (Element el in SelectElementsForChange)
            {
                List<string> lstPms = new List<string>();

                foreach (Parameter para in el.Parameters)
                {

                    if (!lstPms.Contains(para.Definition.Name))
                    {
                        if (para.StorageType == StorageType.String)
                        {
                            lstPms.Add(para.Definition.Name);
                        }
                    }

                }

                var eltp = doc.GetElement(el.GetTypeId());
                if (eltp != null)
                {
                    foreach (Parameter para in eltp.Parameters)
                    {
                        if (!lstPms.Contains(para.Definition.Name))
                        {
                            if (para.StorageType == StorageType.String)
                            {
                                lstPms.Add(para.Definition.Name);
                            }
                        }

                    }
                }

                if (i == 0)
                {
                    foreach (string s in lstPms)
                    {
                        TxBx_ComboDList.Add(s);
                    }
                }
                i = 1;


                if (i == 1)
                {

                    // A copy is iterated so that removing from the result during the loop stays
                    // valid.
                    foreach (string s in TxBx_ComboDList.ToList())
                    {
                        if (!lstPms.Contains(s))
                        {
                            TxBx_ComboDList.Remove(s);
                        }

                    }
                }
            }
            return TxBx_ComboDList;
        }
        /// <summary>
        /// Получить общие текстовые, Да/Нет, целочисленные и вещественные параметры из элементов выбранных категорий
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="SelectCat"></param>
        /// <param name="isIns"></param>
        /// <param name="isType"></param>
        /// <returns></returns>
        public List<string> GetUniqTextDoubleIntParametersSelectCategories(Document doc, List<ElementId> SelectCat, bool isIns, bool isType)
        {
            // The category filter is already applied while collecting, both for types and for
            // instances.
            IList<Element> el_t = new FilteredElementCollector(doc).WhereElementIsElementType().ToElements().Where(x => x.Category != null && SelectCat.Contains(x.Category.Id)).ToList();
            IList<Element> el_not_t = new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements().Where(x => x.Category != null && SelectCat.Contains(x.Category.Id)).ToList();


            // Instances come first and types after them, so the first instance, if any, seeds the
            // result order.
            List<Element> ListElements = new List<Element>();
            ListElements.AddRange(el_not_t.ToArray());
            ListElements.AddRange(el_t.ToArray());
            List<Element> SelectElementsForChange = new List<Element>();

            // Each element is checked once more for a category and a selected category id before
            // it goes into the working list.
            foreach (Element el in ListElements)
            {
                var Category = el.Category;
                if (Category != null)
                {
                    string CategoryName = Category.Name;
                    if (SelectCat.Contains(Category.Id))
                        SelectElementsForChange.Add(el);
                }
            }

            List<string> TxBx_ComboDList = new List<string>();
            int i = 0;
            foreach (Element el in SelectElementsForChange)
            {
                List<string> lstPms = new List<string>();
                // isIns controls whether an element's own parameters count. For an ElementType in
                // the list these are the type's parameters.
                if (isIns)
                    foreach (Parameter para in el.Parameters)
                    {

                        if (!lstPms.Contains(para.Definition.Name))
                        {
                            // String, Integer and Double storage are kept. Yes/No parameters are
                            // stored as Integer, so they pass, while ElementId parameters are left
                            // out.
                            if (para.StorageType == StorageType.String || para.StorageType == StorageType.Integer || para.StorageType == StorageType.Double)
                                lstPms.Add(para.Definition.Name);
                        }

                    }
                if (isType)
                {
                    // An element that is itself a type provides its own parameters as type
                    // parameters. An instance provides those of its type, if it has one.
                    var eltp = el is ElementType ? el : doc.GetElement(el.GetTypeId());
                    if (eltp != null)
                    {
                        foreach (Parameter para in eltp.Parameters)
                        {
                            if (!lstPms.Contains(para.Definition.Name))
                            {
                                if (para.StorageType == StorageType.String || para.StorageType == StorageType.Integer || para.StorageType == StorageType.Double)
                                    lstPms.Add(para.Definition.Name);
                            }

                        }
                    }
                }

                // The first element seeds the common list. If isIns and isType are both false, the
                // seed is empty and so is the result.
                if (i == 0)
                {
                    foreach (string s in lstPms)
                    {
                        TxBx_ComboDList.Add(s);
                    }
                }
                i = 1;
                if (i == 1)
                {
                    // Names missing from the current element are removed, and a copy is iterated
                    // so the removal is allowed during the loop.
                    foreach (string s in TxBx_ComboDList.ToList())
                    {
                        if (!lstPms.Contains(s))
                        {
                            TxBx_ComboDList.Remove(s);
                        }

                    }
                }
            }
            // The names returned are present, as instance or type parameters, on every selected
            // instance and type.
            return TxBx_ComboDList;
        }
        #endregion

        #region Получение параметров для фильтров
        /// <summary>
        /// Получение уникальных параметров из элементов выбранных категорий
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="SelectCat"></param>
        /// <returns></returns>
        public static List<string> GetUniqParametersSelectCategories(Document doc, List<BuiltInCategory> SelectCat, List<StorageType> ListStorageType, bool type, bool inAllElements)
        {
            // As in the four-argument overload, an empty category list returns an empty list
            // without querying the document.
            if (SelectCat.Count == 0) return new List<string>();

            IList<ElementFilter> ListFilter = new List<ElementFilter>();

            foreach (BuiltInCategory bic in SelectCat)
            {
                ElementCategoryFilter ec = new ElementCategoryFilter(bic);
                ListFilter.Add(ec);
            }
            // An element passes when it belongs to any one of the chosen categories.
            LogicalOrFilter lf = new LogicalOrFilter(ListFilter);
            List<Element> ListElements = new FilteredElementCollector(doc)
                .WherePasses(lf)
                .WhereElementIsNotElementType()
                .ToElements().ToList();

            // inAllElements decides between the common names of all elements and the names found
            // on any element.
            List<string> ListString = GetUniqParametersFromElements(ListElements, ListStorageType, type, inAllElements);
            return ListString;
        }
        /// <summary>
        /// Получение уникальных параметров из элементов 
        /// </summary>
        /// <param name="ListElements"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<string> GetUniqParametersFromElements(List<Element> ListElements, List<StorageType> ListStorageType, bool type, bool inAllElements)
        {
            List<string> ListString = new List<string>();
            // Each element's parameters are gathered by GetElementParametersInfo with the same
            // storage and type rules as in the other overload.
            List<ElementParametersInfo> ListElementParametersInfos = ListElements.Select(x => GetElementParametersInfo(x, ListStorageType, type)).ToList();
            if (ListElementParametersInfos.Count != 0)
            {
                // With inAllElements, a name must exist on every element. Example: A has Mark,
                // Width and B has Mark, Height, so the result is Mark.
                if (inAllElements)
                {
                    ListString = ListElementParametersInfos[0].ListParameters.Select(x => x.Definition.Name).ToList();
                    for (int i = 1; i < ListElementParametersInfos.Count; i++)
                        ListString = ListString.Intersect(ListElementParametersInfos[i].ListParameters.Select(x => x.Definition.Name).ToList()).ToList();
                }
                else
                {
                    // Otherwise names are joined. The same A and B give Mark, Width, Height, in
                    // the order they are first met before sorting.
                    ListString = ListElementParametersInfos[0].ListParameters.Select(x => x.Definition.Name).ToList();
                    for (int i = 1; i < ListElementParametersInfos.Count; i++)
                        ListString = ListString.Union(ListElementParametersInfos[i].ListParameters.Select(x => x.Definition.Name).ToList()).ToList();
                }
                
            }
            // Intersect and Union already return distinct names, but a single element's seed list
            // can repeat a name from its instance and type, so Distinct is still needed.
            ListString = ListString.Distinct().ToList();
            // Both branches end sorted by NameComparer, so callers get the same ordering either
            // way.
            ListString.Sort(new NameComparer());
            return ListString;
        }
        #endregion
    }
}
