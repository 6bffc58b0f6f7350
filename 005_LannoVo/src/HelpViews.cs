/*
 * Shared helpers for copying views and sheets. They pick names or sheet numbers that don't clash
 * by appending a suffix repeatedly, copy writable parameter values from one element to another by
 * parameter name, and test whether a view name is already taken by given view types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace LannoVo
{
    public static class HelpViews
    {
        public static string GetNewName(IList<Element> AllViews, string newName, string pristavka)
        {
            // Recursion stops once no non-template view has the name. For example, with 'A' and
            // 'A.1' taken and suffix '.1', 'A' becomes 'A.1.1'.
            int counts = AllViews.Where(x => x is View && !((View)x).IsTemplate && x.Name == newName).Count();

            if (counts > 0)
            {
                newName += pristavka;
                newName = GetNewName(AllViews, newName, pristavka);
            }

            return newName;
        }

        public static string GetNewNameSheet(IList<Element> AllViews, string newName, string pristavka, ViewSheet newSheet)
        {
            // Every element in AllViews is cast to ViewSheet, so the list must hold only sheets.
            // Numbers clash only within the same sheet collection.
            int counts = AllViews.Where(x => x is View && !((View)x).IsTemplate &&
                ((ViewSheet)x).SheetNumber == newName &&
                ((ViewSheet)x).SheetCollectionId == newSheet.SheetCollectionId).Count();

            if (counts > 0)
                newName = GetNewNameSheet(AllViews, newName + pristavka, pristavka, newSheet);

            return newName;
        }


        public static void SetParams(Element el1, Element el2)
        {
            List<string> bins = new List<string>(){"-1007401",
                         "-1006601"};
            foreach (Parameter p in el1.Parameters)
            {
                // Parameters whose id is in bins are never copied.
                if (bins.Contains(p.Id.ToString()))
                    continue;


                try
                {
                    // Target parameters are matched by name, and only the first match is used.
                    // Each value is read with the accessor for the target's storage type, and any
                    // failure skips just that parameter.
                    var tasksQuery = from task in el2.GetParameters(p.Definition.Name)
                                     select task;

                    var elem = tasksQuery.FirstOrDefault();

                    if (elem != null)
                    {
                        if (elem.IsReadOnly == false
                            && elem.Definition.Name != HelpParameters.GetBuiltInParameterName(BuiltInParameter.SHEET_NUMBER))
                        {
                            if (elem.StorageType == StorageType.String)
                                elem.Set(p.AsString());
                            if (elem.StorageType == StorageType.Double)
                                elem.Set(p.AsDouble());
                            if (elem.StorageType == StorageType.Integer)
                                elem.Set(p.AsInteger());
                            if (elem.StorageType == StorageType.ElementId)
                                elem.Set(p.AsElementId());
                        }
                    }
                }
                catch
                {

                }
            }
        }


        public static bool CheckNameView(IList<Element> AllViews, string newName, List<ViewType> vt)
        {
            bool flag = false;
            foreach (Element el in AllViews)
            {
                View tempView = el as View;
                // el as View gives null for elements that are not views, so AllViews must contain
                // only views.
                if (tempView.IsTemplate == false)
                {
                    if (tempView.Name == newName)
                    {
                        if (vt.Contains(tempView.ViewType))
                        {
                            flag = true;
                            break;
                        }
                    }
                }
            }

            return flag;
        }
    }





}
