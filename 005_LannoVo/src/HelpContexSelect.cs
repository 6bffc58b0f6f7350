/*
 * Collects the elements a context-selection form offers, reads the ones the user ticked in its
 * tree, and narrows them by the condition rows of its second grid. GetListAvailibleElements takes
 * elements from the active view or the whole model and prunes them by the form's group and nesting
 * checkboxes. TotalFilterElements gets the ticked ElemAndParams from the tree through
 * GetSelectedElemAndParams and CollectNode. It then keeps an element only when every complete grid
 * row holds for it, as judged by AgreeUslovie. GetParameter, GetParameters and GetValueFromParam
 * all look the parameter up on the element first and fall back to its type.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LannoVo
{
    public static class HelpContexSelect
    {
        /// <summary>
        /// The form supplies the source (rbtActiveView) and the checkboxes. Each unchecked box
        /// removes one group of elements, and each step works on the list left by the step before.
        /// </summary>
        public static List<Element> GetListAvailibleElements(FrmContexSelect f1, Document doc)
        {
            IList<Element> ListAllElems;
            // The view-scoped collector gathers what the active view shows; the model-wide
            // collector leaves out element types.
            if (f1.rbtActiveView.Checked)
                ListAllElems = new FilteredElementCollector(doc, doc.ActiveView.Id).ToElements();
            else
                ListAllElems = new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements();

            // -1 часть конструкций без категорий
            List<Element> resListAvailibleElems = ListAllElems
                .Where(x => x.Category != null && x.Category.Name != null)
                .Select(x => x).ToList();

            // When "out of group" is unchecked, only elements whose GroupId is a real id are kept,
            // meaning members of a group; -1 marks an element outside any group.
            if (!f1.chbxOutGroup.Checked)
                resListAvailibleElems = resListAvailibleElems.Where(x => x.GroupId != new ElementId(-1)).ToList();

            // When "in group" is unchecked, only elements outside groups are kept, so with both
            // group boxes unchecked the list ends up empty.
            if (!f1.chbxInGroup.Checked)
                resListAvailibleElems = resListAvailibleElems.Where(x => x.GroupId == new ElementId(-1)).ToList();

            if (!f1.chbxParent.Checked)
                resListAvailibleElems = resListAvailibleElems.Where(x => x is FamilyInstance && ((FamilyInstance)x).SuperComponent != null).ToList();

            // Nested instances are family instances whose SuperComponent is set. Their ids are
            // gathered first and then removed from the list.
            if (!f1.chbxNested.Checked)
            {
                //фильтр вложенных семейств
                List<ElementId> ListNestedElems = resListAvailibleElems.
                Where(x => x is FamilyInstance && ((FamilyInstance)x).SuperComponent != null).
                Select(x => x.Id).ToList();

                resListAvailibleElems = resListAvailibleElems.Where(x => !ListNestedElems.Contains(x.Id)).ToList();
            }

            return resListAvailibleElems;
        }

        /// <summary>
        /// Walks every root of tvw1 depth first and returns the Tag of each checked node whose Tag
        /// is an ElemAndParams, in tree order. Checked nodes tagged with anything else are dropped.
        /// </summary>
        public static List<ElemAndParams> GetSelectedElemAndParams(FrmContexSelect f1)
        {
            List<TreeNode> selected = new List<TreeNode>();

            foreach (TreeNode node in f1.tvw1.Nodes)
                CollectNode(node, selected);

            List<ElemAndParams> ListTargetElemAndParams = selected
                .Where(x => x.Tag is ElemAndParams)
                .Select(x => (ElemAndParams)x.Tag)
                .ToList();

            return ListTargetElemAndParams;
        }

        /// <summary>
        /// Visits the children whether or not the node itself is checked, so a ticked leaf under an
        /// unticked parent is still collected.
        /// </summary>
        static void CollectNode(TreeNode node, List<TreeNode> result)
        {
            if (node.Checked && node.Tag != null)
                result.Add(node);

            foreach (TreeNode child in node.Nodes)
                CollectNode(child, result);
        }

        /// <summary>
        /// For string storage, returns the stored string, or an empty string when the parameter
        /// holds none. For other storage types, returns AsValueString, which is the value formatted
        /// with the document's units and can itself be null.
        /// </summary>
        public static string GetValueFromParam(Element el, string nameParam, Document doc)
        {
            string name = "";

            Parameter parameter = GetParameter(el, nameParam, doc);

            // GetParameter returns null when neither the element nor its type has the name, so
            // an empty string is returned then.
            if (parameter == null)
                return name;
            switch (parameter.StorageType)
            {
                case StorageType.String:
                    if (parameter.AsString() != null)
                        name = parameter.AsString();
                    break;

                default:
                    name = parameter.AsValueString();
                    break;
            }

            return name;
        }

        /// <summary>
        /// Returns a list holding at most one parameter: the first with that name on the element,
        /// otherwise the first on its type element. The list is empty when el is null, when the
        /// type can't be found, or when neither has the name. AgreeUslovie loops over this list, so
        /// an element lacking the parameter fails every condition on it.
        /// </summary>
        public static List<Parameter> GetParameters(Element el, string nameParm, Document doc)
        {
            List<Parameter> ListParam = new List<Parameter>();
            if (el != null)
            {
                if (el.GetParameters(nameParm).Count != 0)
                {
                    Parameter parameter = el.GetParameters(nameParm).First();
                    ListParam.Add(parameter);
                }
                else
                {
                    if ((el.GetTypeId() != null) && (doc.GetElement(el.GetTypeId()) != null))
                    {
                        Element elType = doc.GetElement(el.GetTypeId());
                        if (elType.GetParameters(nameParm).Count != 0)
                        {
                            Parameter parameter = elType.GetParameters(nameParm).First();
                            ListParam.Add(parameter);
                        }
                    }
                }
            }
            return ListParam;
        }

        /// <summary>
        /// Uses the same element-then-type lookup as GetParameters, but returns the single
        /// parameter, or null when nothing is found.
        /// </summary>
        public static Parameter GetParameter(Element el, string nameParm, Document doc)
        {
            Parameter paramEl = null;

            if (el.GetParameters(nameParm).Count > 0)
            {
                paramEl = el.GetParameters(nameParm).First();
                if (el != null)
                {
                    if (el.GetParameters(nameParm).Count != 0)
                        paramEl = el.GetParameters(nameParm).First();
                }
            }
            else
            {
                if ((el.GetTypeId() != null) && (doc.GetElement(el.GetTypeId()) != null))
                {
                    Element elType = doc.GetElement(el.GetTypeId());
                    if (elType.GetParameters(nameParm).Count != 0)
                        paramEl = elType.GetParameters(nameParm).First();
                }
            }
            return paramEl;
        }

        /// <summary>
        /// A grid row takes part only when both its parameter-name and condition cells are filled,
        /// and a non-empty customValue cell replaces the value cell. Rows are combined with AND, so
        /// one failing row drops the element. Example: with a Mark row using the Equals label and
        /// value A1, and a Width row using the Greater label and value 500, an element is kept only
        /// if its Mark text is A1 and its Width parses to a number above 500.
        /// </summary>
        public static List<ElemAndParams> TotalFilterElements(FrmContexSelect f1)
        {
            DataGridView dgv2 = f1.dgv2;
            List<ElemAndParams> ListBeforeFilter = HelpContexSelect.GetSelectedElemAndParams(f1);
            List<ElemAndParams> ListTarget = new List<ElemAndParams>();

            if (dgv2.Rows.Count > 0)
            {
                foreach (ElemAndParams elemAP in ListBeforeFilter)
                {
                    // Elements deleted since the tree was filled are no longer valid objects, so
                    // they are skipped before any parameter is read.
                    if (!elemAP.elem.IsValidObject)
                        continue;
                    bool allRule = true;
                    for (int i = 0; i < dgv2.Rows.Count; i++)
                    {
                        string namePar = HelpWorkDGV.GetValueFromDGV(dgv2.Rows[i].Cells["dgwNameParameter"].Value);
                        string uslovie = HelpWorkDGV.GetValueFromDGV(dgv2.Rows[i].Cells["uslovie"].Value);
                        string customValue = HelpWorkDGV.GetValueFromDGV(dgv2.Rows[i].Cells["customValue"].Value);
                        string value = value = HelpWorkDGV.GetValueFromDGV(dgv2.Rows[i].Cells["value"].Value);
                        if (!string.IsNullOrEmpty(customValue))
                            value = customValue;

                        if (!string.IsNullOrEmpty(namePar) && !string.IsNullOrEmpty(uslovie))
                        {
                            if (!AgreeUslovie(elemAP.elem, namePar, uslovie, value))
                                allRule = false;
                        }
                    }

                    if (allRule)
                        ListTarget.Add(elemAP);
                }
            }
            else
            {
                // With no grid rows, every ticked element passes unfiltered.
                ListTarget = ListBeforeFilter.ToList();
            }

            // Drops invalid elements again, which also covers the unfiltered branch.
            ListTarget = ListTarget.Where(x => x.elem.IsValidObject).ToList();
            return ListTarget;
        }

        /// <summary>
        /// Picks the condition by matching uslovie against the localized Cond labels and returns
        /// true when the parameter from GetParameters meets it. Condition text that matches no
        /// label, or a missing parameter, gives false.
        /// </summary>
        static bool AgreeUslovie(Element el, string namePar, string uslovie, string value)
        {
            bool resBool = false;
            List<Parameter> ListPars = GetParameters(el, namePar, el.Document);
            if (ListPars.Count > 0)
            {
                foreach (Parameter par in ListPars)
                {
                    string parValue = ParameterInfo.GetValueParam(par);

                    if (uslovie == CondHelp.LocStr(Cond.Equals)) if (value == parValue) return true;
                    if (uslovie == CondHelp.LocStr(Cond.NotEquals)) if (value != parValue) return true;
                    if (uslovie == CondHelp.LocStr(Cond.Contains)) if (parValue.Contains(value)) return true;
                    if (uslovie == CondHelp.LocStr(Cond.NotContains)) if (!parValue.Contains(value)) return true;
                    // The numeric conditions parse both sides with double.TryParse under the
                    // current culture, and the condition is false if either side isn't a number.
                    // Example: parValue "1200" with value "500" gives 1200 > 500, which is true;
                    // parValue "1200 mm" doesn't parse, so the result is false.
                    if (uslovie == CondHelp.LocStr(Cond.Greater))
                        if (double.TryParse(parValue, out double parD) && double.TryParse(value, out double valueD))
                            if (parD > valueD) return true;
                    if (uslovie == CondHelp.LocStr(Cond.GreaterOrEqual))
                        if (double.TryParse(parValue, out double parD) && double.TryParse(value, out double valueD))
                            if (parD >= valueD) return true;
                    if (uslovie == CondHelp.LocStr(Cond.Less))
                        if (double.TryParse(parValue, out double parD) && double.TryParse(value, out double valueD))
                            if (parD < valueD) return true;
                    if (uslovie == CondHelp.LocStr(Cond.LessOrEqual))
                        if (double.TryParse(parValue, out double parD) && double.TryParse(value, out double valueD))
                            if (parD <= valueD) return true;
                    // HasValue and NoValue ignore value and only test whether the parameter text
                    // is empty.
                    if (uslovie == CondHelp.LocStr(Cond.HasValue)) if (!string.IsNullOrEmpty(parValue)) return true;
                    if (uslovie == CondHelp.LocStr(Cond.NoValue)) if (string.IsNullOrEmpty(parValue)) return true;
                    if (uslovie == CondHelp.LocStr(Cond.StartsWith)) if (parValue.StartsWith(value)) return true;
                    if (uslovie == CondHelp.LocStr(Cond.NotStartsWith)) if (!parValue.StartsWith(value)) return true;
                    if (uslovie == CondHelp.LocStr(Cond.EndsWith)) if (parValue.EndsWith(value)) return true;
                    if (uslovie == CondHelp.LocStr(Cond.NotEndsWith)) if (!parValue.EndsWith(value)) return true;
                }
            }

            return resBool;
        }
    }
}
