/*
 * Runs the form's requests inside Revit's API context as an IExternalEventHandler. Execute reads
 * the active document, takes the pending request from FormRequest and routes it to one handler.
 * The handlers re-run HelpContexSelect.TotalFilterElements on the form and then isolate, select,
 * hide, pin or unpin the result, hide it through a new view filter, or clear temporary hide and
 * isolate. InputData must be called before the first Execute, because every handler reads the form
 * through the f1 field. Each handler does its work in its own transaction, and several refresh the
 * form grid afterwards.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Autodesk.Windows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace LannoVo
{
    class RequestHandlerContexSelect : IExternalEventHandler
    {
        /// <summary>
        /// Holds the pending request, which Execute takes each time it runs.
        /// </summary>
        private FormRequest m_request = new FormRequest();


        /// <summary>
        /// Reset from the active UI document at the start of every Execute, so the handlers act on
        /// whichever document is active at that moment.
        /// </summary>
        Document doc;

        FrmContexSelect f1;

        // Return the form's request
        public FormRequest Request
        {
            get
            {
                return m_request;
            }
        }

        public string GetName()
        {
            return "Painter External Event";
        }

        /// <summary>
        /// A request value with no case does nothing. Each handler receives the f1 field set by
        /// InputData.
        /// </summary>
        public void Execute(UIApplication uiapp)
        {
            // Useful data
            UIDocument uidoc = uiapp.ActiveUIDocument;

            doc = uidoc.Document;

            switch ((RequestContexSelect)this.Request.Take())
            {
                case RequestContexSelect.Isolate:
                    {
                        HandleRequest1(uidoc, f1);
                    }
                    break;

                case RequestContexSelect.Select:
                    {
                        HandleRequest2(uidoc, f1);
                    }
                    break;

                case RequestContexSelect.Hide:
                    {
                        HandleRequest3(uidoc, f1);
                    }
                    break;

                case RequestContexSelect.Filter:
                    {
                        HandleRequest4(uidoc, f1);
                    }
                    break;

                case RequestContexSelect.Pin:
                    {
                        HandleRequest5(uidoc, f1);
                    }
                    break;

                case RequestContexSelect.UnPin:
                    {
                        HandleRequest6(uidoc, f1);
                    }
                    break;

                case RequestContexSelect.Escape:
                    {
                        HandleRequest7(uidoc, f1);
                    }
                    break;
            }
        }

        /// <summary>
        /// Only the form is kept; cm is not stored.
        /// </summary>
        public void InputData(ContexSelectManager cm, FrmContexSelect _f1)
        {
            f1 = _f1;
        }


        // Request 1
        void HandleRequest1(UIDocument uidoc, FrmContexSelect f1)
        {
            // Passes Revit's main window handle to Util.SetForegroundWindow before the work
            // starts; every handler begins this way.
            Util.SetForegroundWindow(ComponentManager.ApplicationWindow);
            using (Transaction trans = new Transaction(doc))
            {
                trans.Start("LannoVo" + TR.GT(" Изолировать элементы на виде"));
                List<ElemAndParams> ListTargetElemAndParams = HelpContexSelect.TotalFilterElements(f1);
                List<ElementId> ListTargetElementIds = ListTargetElemAndParams.Select(x => x.elem.Id).ToList();
                doc.ActiveView.IsolateElementsTemporary(ListTargetElementIds);

                trans.Commit();
            }

            f1.UpdateDataGrid();
        }

        // Request 2
        void HandleRequest2(UIDocument uidoc, FrmContexSelect f1)
        {
            Util.SetForegroundWindow(ComponentManager.ApplicationWindow);
            using (Transaction trans = new Transaction(doc))
            {
                trans.Start("LannoVo" + TR.GT("Выбрать элементы на виде"));
                List<ElemAndParams> ListTargetElemAndParams = HelpContexSelect.TotalFilterElements(f1);
                List<ElementId> ListTargetElementIds = ListTargetElemAndParams.Select(x => x.elem.Id).ToList();
                uidoc.Selection.SetElementIds(ListTargetElementIds);
                trans.Commit();
            }
        }

        // Request 3
        void HandleRequest3(UIDocument uidoc, FrmContexSelect f1)
        {
            Util.SetForegroundWindow(ComponentManager.ApplicationWindow);
            using (Transaction trans = new Transaction(doc))
            {
                trans.Start("LannoVo" + TR.GT(" Скрыть элементы на виде"));
                List<ElemAndParams> ListTargetElemAndParams = HelpContexSelect.TotalFilterElements(f1);
                List<ElementId> ListTargetElementIds = ListTargetElemAndParams.Select(x => x.elem.Id).ToList();
                doc.ActiveView.HideElementsTemporary(ListTargetElementIds);
                trans.Commit();
            }

            f1.UpdateDataGrid();
        }

        // Request 4
        void HandleRequest4(UIDocument uidoc, FrmContexSelect f1)
        {
            Util.SetForegroundWindow(ComponentManager.ApplicationWindow);
            using (Transaction trans = new Transaction(doc))
            {
                trans.Start("LannoVo" + TR.GT(" Скрыть создав фильтр"));
                List<ElemAndParams> ListTargetElemAndParams = HelpContexSelect.TotalFilterElements(f1);
                List<string> ListTypeNames = ListTargetElemAndParams.Select(x => x.typeName).ToList();
                List<string> ListFamNames = ListTargetElemAndParams.Select(x => x.famName).ToList();
                List<string> ListCatNames = ListTargetElemAndParams.Select(x => x.catName).ToList();
                List<string> ListCategoryNamesUnic = new List<string>();
                List<ElementId> ListElementIdCategories = new List<ElementId>();

                Categories categories = doc.Settings.Categories;
                List<BuiltInCategory> ListBuiltInCategory = new List<BuiltInCategory>();

                // Category ids are found by matching each element's catName against the document's
                // category names. The new filter applies only to these categories.
                foreach (string nameCat in ListCatNames)
                {
                    foreach (Category category in categories)
                    {
                        if (nameCat == category.Name)
                        {
                            ListElementIdCategories.Add(category.Id);
                        }
                    }
                }

                // Nothing to hide when no element passed the filters; the transaction rolls back.
                if (ListTargetElemAndParams.Count == 0)
                    return;
                // The rules use only the Ids of these built-in parameters, so taking them from the
                // first element serves for every element.
                Parameter paramType = ListTargetElemAndParams[0].elem.get_Parameter(BuiltInParameter.ALL_MODEL_TYPE_NAME);
                Parameter paramFam = ListTargetElemAndParams[0].elem.get_Parameter(BuiltInParameter.ALL_MODEL_FAMILY_NAME);
                IList<FilterRule> ListFilterRules = new List<FilterRule>();

                // Имя фильтра
                string nameFiler = f1.tbx1.Text;
                if (String.IsNullOrEmpty(nameFiler))
                {
                    MessageBox.Show(TR.GT("Не введено имя фильтра"));
                    return;
                }

                // Filter names must be unique in the document; an empty or duplicate name shows a
                // message and aborts before anything is created.
                if (!ParameterFilterElement.IsNameUnique(doc, nameFiler))
                {
                    MessageBox.Show(TR.GT("Фильтр с таким именем уже существует"));
                    return;
                }
                ParameterFilterElement filterElement = ParameterFilterElement.Create(doc, nameFiler, ListElementIdCategories);

                List<ElementFilter> ListFtr = new List<ElementFilter>();
                // Builds one rule pair per element, type name equals AND family name equals, and
                // joins the pairs with OR. Example: elements with type A in family F1 and type B
                // in family F2 give (type=A AND family=F1) OR (type=B AND family=F2).
                for (int i = 0; i < ListTypeNames.Count; i++)
                {
                    string valueType = ListTypeNames[i];
                    string valueFam = ListFamNames[i];

                    FilterRule filterRuleType = ParameterFilterRuleFactory.CreateEqualsRule(paramType.Id, valueType);
                    FilterRule filterRuleFam = ParameterFilterRuleFactory.CreateEqualsRule(paramFam.Id, valueFam);
                    ElementParameterFilter epfType = new ElementParameterFilter(filterRuleType);
                    ElementParameterFilter epfFam = new ElementParameterFilter(filterRuleFam);
                    LogicalAndFilter leaf = new LogicalAndFilter(new List<ElementFilter> { epfType, epfFam });
                    ListFtr.Add(leaf);
                }

                LogicalOrFilter paf = new LogicalOrFilter(ListFtr);

                filterElement.SetElementFilter(paf);

                // With the filter added to the active view and its visibility set to false, every
                // element in the filter's categories that matches the rules is hidden, not only
                // the ticked ones.
                doc.ActiveView.AddFilter(filterElement.Id);
                doc.ActiveView.SetFilterVisibility(filterElement.Id, false);

                trans.Commit();
            }

            f1.UpdateDataGrid();
        }


        // Request 5
        void HandleRequest5(UIDocument uidoc, FrmContexSelect f1)
        {

            Util.SetForegroundWindow(ComponentManager.ApplicationWindow);
            using (Transaction trans = new Transaction(doc))
            {
                trans.Start("LannoVo" + TR.GT(" Закрепить невыбранные элементы"));
                List<ElemAndParams> ListTargetElemAndParams = HelpContexSelect.TotalFilterElements(f1);
                List<ElementId> ListTargetElementIds = ListTargetElemAndParams.Select(x => x.elem.Id).ToList();
                foreach (ElementId elId in ListTargetElementIds)
                {
                    Element el = doc.GetElement(elId);
                    if (el.CanBeLocked())
                        doc.GetElement(elId).Pinned = true;
                }

                trans.Commit();
            }
        }

        // Request 6
        void HandleRequest6(UIDocument uidoc, FrmContexSelect f1)
        {
            Util.SetForegroundWindow(ComponentManager.ApplicationWindow);
            using (Transaction trans = new Transaction(doc))
            {
                trans.Start("LannoVo" + TR.GT(" Снимаем ранее закрепленные элементы"));
                List<ElemAndParams> ListTargetElemAndParams = HelpContexSelect.TotalFilterElements(f1);
                List<ElementId> ListTargetElementIds = ListTargetElemAndParams.Select(x => x.elem.Id).ToList();
                foreach (ElementId elId in ListTargetElementIds)
                {
                    Element el = doc.GetElement(elId);
                    if (el.CanBeLocked())
                        doc.GetElement(elId).Pinned = false;
                }

                trans.Commit();
            }
        }

        // Request 7
        void HandleRequest7(UIDocument uidoc, FrmContexSelect f1)
        {
            Util.SetForegroundWindow(ComponentManager.ApplicationWindow);
            using (Transaction trans = new Transaction(doc))
            {
                trans.Start("LannoVo" + TR.GT(" Снимаем ранее скрытые элементы"));
                TemporaryViewMode tempView = TemporaryViewMode.TemporaryHideIsolate;
                doc.ActiveView.DisableTemporaryViewMode(tempView);
                trans.Commit();
            }
            f1.UpdateDataGrid();
        }

        /// <summary>
        /// Returns the ids whose parameter value, read with GetValueFromParam, meets uslovie. The
        /// symbolic conditions =, &lt;, &lt;=, &gt; and &gt;= go through the switch. The TR.GT
        /// texts for "has value", "no value" and neRavno are checked after it, and condition text
        /// matching none of these adds nothing.
        /// </summary>
        List<ElementId> ElementsForParameter(List<ElementId> ListForSelect, string nameParam, string uslovie, string value)
        {
            List<ElementId> ListForSet = new List<ElementId>();

            foreach (ElementId elId in ListForSelect)
            {
                Element elTarget = doc.GetElement(elId);
                string parValue = HelpContexSelect.GetValueFromParam(elTarget, nameParam, doc);

                string neRavno = TR.GT("не равно");

                switch (uslovie)
                {
                    case "=":
                        if (parValue == value)
                            ListForSet.Add(elId);
                        break;

                    case "<":
                        if (System.Convert.ToDouble(parValue) < System.Convert.ToDouble(value))
                            ListForSet.Add(elId);
                        break;

                    case "<=":
                        if (System.Convert.ToDouble(parValue) <= System.Convert.ToDouble(value))
                            ListForSet.Add(elId);
                        break;

                    case ">":
                        if (System.Convert.ToDouble(parValue) > System.Convert.ToDouble(value))
                            ListForSet.Add(elId);
                        break;

                    case ">=":
                        if (System.Convert.ToDouble(parValue) >= System.Convert.ToDouble(value))
                            ListForSet.Add(elId);
                        break;
                    default:
                        break;

                }

                if (uslovie == TR.GT("Имеет значение"))
                {
                    if (!(String.IsNullOrEmpty(parValue)))
                        ListForSet.Add(elId);
                }

                if (uslovie == TR.GT("Без значения"))
                {
                    if (String.IsNullOrEmpty(parValue))
                        ListForSet.Add(elId);
                }

                if (uslovie == neRavno)
                {
                    if (parValue != value)
                        ListForSet.Add(elId);
                }
            }

            return ListForSet;
        }
    }
}
