/*
 * Selects Revit elements that satisfy a user-built tree of parameter conditions, and wraps
 * elements with display names for a tree view. GetElementsByFilter gathers candidates from the
 * whole model or from one named view, narrows them by category, and passes them to FilterElements.
 * FilterElements runs CheckElByFilter on each element while it updates an optional progress form.
 * CheckElByFilter scores every leaf condition with CheckTest against the element's instance and
 * type parameters, then FillCondAndOr folds those results bottom-up through the AND/OR nodes, and
 * the root's checkTest is the answer. Values are compared as upper-cased strings produced by
 * GetValueParam.
 */
using Autodesk.Revit.DB;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SolraTro
{
    public class FilterElementsHelper
    {
        /// <summary>
        /// Returns the elements that pass (goodEl true) or fail (goodEl false) the filter tree.
        /// When allModel is false and no non-template view is named nameView, the candidate list
        /// stays empty and an empty list comes back.
        /// </summary>
        public List<Element> GetElementsByFilter(bool allModel, RowFilterClass oldRowFilterClass, Document doc, bool goodEl, string nameView, bool showProgBar)
        {

            // Elements of these categories are dropped by the category filter below, whatever the
            // filter tree says.
            List<ElementId> ListCatNotFilter = new List<ElementId> { new ElementId(-2002000), new ElementId(-2008043), new ElementId(-2008015), new ElementId(-2000240), new ElementId(-2008107), new ElementId(-2003101), new ElementId(-2000700), new ElementId(-2003100) };
            List<string> ListCatNameNoSetPar = ListCatNotFilter.Select(x => Category.GetCategory(doc, (BuiltInCategory)x.IntegerValue).Name).ToList();
            List<Element> ListElsView = new List<Element>();
            if (allModel)
                ListElsView = new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements().ToList();
            else
            {
                // Template views are skipped, and if several views share the name, the first one
                // in collector order is used.
                View viewTarget = new FilteredElementCollector(doc).OfClass(typeof(View)).WhereElementIsNotElementType().ToElements().ToList()
                    .Where(x => x is View && !((View)x).IsTemplate).Select(x => (View)x).ToList().Where(x => x.Name == nameView).FirstOrDefault();
                if (viewTarget != null)
                    ListElsView = new FilteredElementCollector(doc, viewTarget.Id).WhereElementIsNotElementType().ToElements().ToList();
            }

            // Keeps only elements whose category exists, is a model category, allows bound
            // parameters and is not in the excluded list.
            ListElsView = ListElsView.Where(x => x.Category != null && x.Category.CategoryType == CategoryType.Model && x.Category.AllowsBoundParameters && !ListCatNotFilter.Contains(x.Category.Id)).ToList();

            List<Element> elsResult = FilterElements(ListElsView, oldRowFilterClass, goodEl, TR.GT("Фильтрация элементов - ") + oldRowFilterClass.name, showProgBar, doc);

            return elsResult;
        }


        /// <summary>
        /// ListElems is modified in place when the special elements below are appended to it.
        /// </summary>
        public List<Element> FilterElements(List<Element> ListElems, RowFilterClass oldRowFilterClass, bool goodEl, string nameOperation, bool showProgBar, Document doc)
        {

            try
            {
                // When the root's first child is a category condition naming one of three fixed
                // values, the matching element is appended so that it is evaluated along with the
                // collected elements.
                if (oldRowFilterClass.Children.First().Value == "Сведения о проекте" && oldRowFilterClass.Children.First().NamePar == "Категория")
                {
                    ProjectInfo projectInfo = doc.ProjectInformation;
                    var id = projectInfo.Id.ToString();
                    ListElems.Add(projectInfo);
                }
                if (oldRowFilterClass.Children.First().Value == "Базовая точка проекта" && oldRowFilterClass.Children.First().NamePar == "Категория")
                {
                    // First() throws when no BasePoint has this category id, and an empty Children
                    // list throws at the first check. The empty catch swallows either case, and
                    // filtering continues with the list as it stands.
                    var el = new FilteredElementCollector(doc).OfClass(typeof(BasePoint)).Cast<BasePoint>().Where(x => x.Category.Id.IntegerValue == -2001271).First();
                    if (el != null)
                        ListElems.Add(el);
                }
                if (oldRowFilterClass.Children.First().Value == "Точка съемки" && oldRowFilterClass.Children.First().NamePar == "Категория")
                {
                    var el = new FilteredElementCollector(doc).OfClass(typeof(BasePoint)).Cast<BasePoint>().Where(x => x.Category.Id.IntegerValue == -2001272).First();
                    if (el != null)
                        ListElems.Add(el);
                }
            }
            catch { }

            ProgressBarForm progressBarForm = null;
            int valueProgBar = 0;
            if (showProgBar)
            {
                // The bar runs from 0 to the candidate count, which already includes any appended
                // elements, and advances one step per element, so it reaches its maximum when the
                // loop ends.
                progressBarForm = new ProgressBarForm(0, ListElems.Count, nameOperation);
                progressBarForm.Show();
            }

            List<Element> elLast = new List<Element>();

            foreach (var el in ListElems)
            {
                // With goodEl true, elements whose root test passes are kept; with goodEl false,
                // those that fail are kept. Each CheckElByFilter call rebuilds the parameter list
                // and re-evaluates the whole tree.
                if (CheckElByFilter(el, oldRowFilterClass) && goodEl)
                    elLast.Add(el);
                if (!CheckElByFilter(el, oldRowFilterClass) && !goodEl)
                    elLast.Add(el);

                valueProgBar++;
                if (progressBarForm != null)
                {
                    progressBarForm.progressBar1.Value = valueProgBar;
                    progressBarForm.Focus();
                }
            }

            if (progressBarForm != null)
                progressBarForm.Close();
            return elLast;
        }

        public bool CheckElByFilter(Element el, RowFilterClass oldRowFilterClass)
        {
            // Results are written into the object that Copy() returns, and the final answer is
            // read from that object's root, not from the argument.
            var oldRowFilterClassClone =  oldRowFilterClass.Copy();
            //Element Type
            var ListPars = el.Parameters.Cast<Parameter>().ToList();
            // Type parameters are appended after instance parameters, so when both share a name,
            // CheckTest's FirstOrDefault picks the instance one. An element with no type
            // contributes only instance parameters.
            var elType = el.Document.GetElement(el.GetTypeId());
            if (elType != null)
                ListPars.AddRange(elType.Parameters.Cast<Parameter>().ToList().ToArray());

            //All Pars
            List<RowFilterClass> ListAllPars = new List<RowFilterClass>();
            // Collects the clone's condition nodes. Each one gets its own checkTest from CheckTest
            // before FillCondAndOr combines them.
            oldRowFilterClassClone.GetAllConditions(oldRowFilterClassClone, ref ListAllPars);

            //Define check tests for all filter conditions
            foreach (var x in ListAllPars)
                x.checkTest = CheckTest(x, ListPars);

            //Define check tests for end filter
            FillCondAndOr(oldRowFilterClassClone);

            return oldRowFilterClassClone.checkTest;
        }

        /// <summary>
        /// The parameter is looked up by definition name. If it is not found, the result is false
        /// for every condition, including the negated ones and the existence check. Both sides are
        /// upper-cased, so text comparisons ignore case.
        /// </summary>
        public bool CheckTest(RowFilterClass oldRowFilterClass, List<Parameter> ListPars)
        {
            Parameter par = ListPars.Where(x => x.Definition != null && x.Definition.Name == oldRowFilterClass.NamePar).FirstOrDefault();
            if (par == null)
                return false;
            var typePar = par.StorageType;
            var value = "";
            // GetValueParam can return null for integer and ElementId parameters, because
            // AsValueString may return null; value then stays empty.
            if (GetValueParam(par) != null)
                value = GetValueParam(par).ToUpper();
            var filterValue = "";
            if (oldRowFilterClass.Value != null)
                filterValue = oldRowFilterClass.Value.ToUpper();

            // Each condition branch either returns true or falls through. An unknown condition, or
            // one whose test fails, reaches the final false.
            if (oldRowFilterClass.Condition == "=")
            {
                if (filterValue == value)
                    return true;
            }

            if (oldRowFilterClass.Condition == "≠")
            {
                if (filterValue != value)
                    return true;
            }

            // Both strings are parsed as doubles using the current culture, and if either parse
            // fails the result is false. Example: value "12.50" against ">" with filter "10" gives
            // 12.5 > 10, so true.
            List<string> ListCondCompare = new List<string> { ">", ">=", "<", "<="};
            if (ListCondCompare.Contains(oldRowFilterClass.Condition))
            {
                var successValueDouble = double.TryParse(filterValue, out double doubleValueFilter);
                var successParDouble = double.TryParse(value, out double doubleValue);

                if (successValueDouble && successParDouble)
                {
                    if (oldRowFilterClass.Condition == ">" && doubleValue > doubleValueFilter)
                        return true;
                    if (oldRowFilterClass.Condition == ">=" && doubleValue >= doubleValueFilter)
                        return true;

                    if (oldRowFilterClass.Condition == "<" && doubleValue < doubleValueFilter)
                        return true;
                    if (oldRowFilterClass.Condition == "<=" && doubleValue <= doubleValueFilter)
                        return true;
                }
                else
                    return false;
            }

            // An empty filter value is contained in every string, so this branch is then always
            // true and the next one always false.
            if (oldRowFilterClass.Condition == "Содержит")
            {
                if (value.Contains(filterValue))
                    return true;
            }

            if (oldRowFilterClass.Condition == "Не содержит")
            {
                if (!value.Contains(filterValue))
                    return true;
            }

            // This holds whenever the parameter was found, because a missing parameter has already
            // returned false.
            if (oldRowFilterClass.Condition == "Существует")
                return true;

            if (oldRowFilterClass.Condition == "Имеет значение")
            {
                // Requires both a non-empty string and par.HasValue. The next branch is true when
                // either is missing, so the two are exact complements.
                if (!string.IsNullOrEmpty(value) && par.HasValue)
                    return true;
            }

            if (oldRowFilterClass.Condition == "Без значения")
            {
                if (string.IsNullOrEmpty(value) || !par.HasValue)
                    return true;
            }

            // The list conditions apply only to non-empty values, so an empty value fails both the
            // in-list and the not-in-list test.
            if (!string.IsNullOrEmpty(value))
            {
                if (oldRowFilterClass.Condition == "Значение в списке")
                {
                    // The split does not trim entries. Filter "a;b" gives "A","B", so value "B"
                    // matches, but filter "a; b" gives " B", which does not.
                    var ListFilterVal = filterValue.Split(';').ToList();
                    if (ListFilterVal.Contains(value))
                        return true;
                }

                if (oldRowFilterClass.Condition == "Нет значения в списке")
                {
                    var ListFilterVal = filterValue.Split(';').ToList();
                    if (!ListFilterVal.Contains(value))
                        return true;

                }
            }

            // An empty filter value satisfies starts-with and ends-with for every value, and their
            // negations never.
            if (oldRowFilterClass.Condition == "Начинается с")
            {
                if (value.StartsWith(filterValue))
                    return true;
            }

            if (oldRowFilterClass.Condition == "Не начинается с")
            {
                if (!value.StartsWith(filterValue))
                    return true;
            }

            if (oldRowFilterClass.Condition == "Заканчивается на")
            {
                if (value.EndsWith(filterValue))
                    return true;
            }

            if (oldRowFilterClass.Condition == "Не заканчивается на")
            {
                if (!value.EndsWith(filterValue))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Text is returned as is, with null becoming "". Doubles are returned in display units
        /// with two decimals, integers and ElementIds as their display string, and any other
        /// storage type as "".
        /// </summary>
        public string GetValueParam(Parameter par)
        {
            if(par.StorageType == StorageType.String)
            {
                var result = par.AsString();
                if (result == null)
                    result = "";
                return result;
            }
            else
            {
                var strResult = "";
                if (par.StorageType == StorageType.Double)
                {
                    double result = par.AsDouble();
                    // AsDouble gives internal units; converting with the parameter's own unit id
                    // means filter values are compared in the units the user sees.
                    result = UnitUtils.ConvertFromInternalUnits(result, par.GetUnitTypeId());

                    // Formatting uses the current culture with two decimals, so 1.5 becomes
                    // "1.50". Filter "=" with "1.5" therefore fails, while ordering conditions
                    // compare numerically and still work.
                    strResult = result.ToString("F" + 2);
                }
                if(par.StorageType == StorageType.Integer || par.StorageType == StorageType.ElementId)
                    return par.AsValueString();

                return strResult;
            }
        }

        /// <summary>
        /// Group children are resolved first by recursion, then the node combines its direct
        /// children's results. Condition children keep the value that CheckTest set. A node with no
        /// children is true.
        /// </summary>
        public void FillCondAndOr(RowFilterClass oldRowFilterClassNew)
        {
            if (oldRowFilterClassNew.Children.Count > 0)
            {
                foreach (var x in oldRowFilterClassNew.Children)
                {
                    if (x.typeRowFilter != TypeRowFilter.condition)
                    {
                        FillCondAndOr(x);
                    }
                }


                // Distinct reduces the results to at most two values. Example: children
                // true,false,true give {true,false}, so OR is true and AND is false; AND is true
                // only when the set is exactly {true}.
                var ListTest = oldRowFilterClassNew.Children.Select(x => x.checkTest).ToList().Distinct().ToList();
                // A node with children that is neither an OR nor an AND group keeps the checkTest
                // it already had.
                if (oldRowFilterClassNew.typeRowFilter == TypeRowFilter.filterOr)
                {
                    if (ListTest.Contains(true))
                        oldRowFilterClassNew.checkTest = true;
                    else
                        oldRowFilterClassNew.checkTest = false;
                }
                    

                if (oldRowFilterClassNew.typeRowFilter == TypeRowFilter.filterAnd)
                {
                    if (ListTest.Contains(true) && ListTest.Count == 1)
                        oldRowFilterClassNew.checkTest = true;
                    else
                        oldRowFilterClassNew.checkTest = false;
                }
                    
            }
            else
                oldRowFilterClassNew.checkTest = true;
        }
    }

    /// <summary>
    /// Holds an element together with its category, type and family names as strings for display.
    /// </summary>
    public class ElementInfoForTree
    {
        public Element el { get; set; }
        public string categoryName { get; set; }
        public Element elType { get; set; }
        public string elTypeName { get; set; }
        public string familyName { get; set; }
        public string id { get; set; }

        public ElementInfoForTree(Element el)
        {
            this.el = el;
            id = el.Id + "";
            // The element must have a category, since its name is read without a null check.
            categoryName = el.Category.Name;
            elType = el.Document.GetElement(el.GetTypeId());
            if (elType != null)
            {
                elTypeName = elType.Name;
                // Family instances take the family name from their symbol. Other elements use
                // ElementType.FamilyName, which gives null when the type is not an ElementType.
                if (el is FamilyInstance)
                    familyName = ((FamilyInstance)el).Symbol.Family.Name;
                else
                    familyName = (elType as ElementType)?.FamilyName;
            }
            else
            {
                // "???" fills both names when the element has no type.
                familyName = "???";
                elTypeName = "???";
            }
        }
    }
}
