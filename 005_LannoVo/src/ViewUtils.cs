/*
 * Lists the document's non-template views of chosen types (plans, sections, elevations and
 * optionally area, ceiling and 3D plans) and describes each as a ModelViewInfo. GetModelViewInfos
 * first wraps every ElevationMarker in a FasadeInfo holding the view ids it hosts. It then filters
 * the views and, for each elevation view, swaps the record's Id and View for the marker that hosts
 * it. The family label comes from GetHumanReadableFamilyName, and the type name from the view's
 * ViewFamilyType.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace LannoVo
{
    /// <summary>
    /// View is typed Element, not View, because for a hosted elevation it holds the
    /// ElevationMarker, and Id then holds the marker's id as well.
    /// </summary>
    public class ModelViewInfo
    {
        public ElementId Id { get; set; }
        public string Name { get; set; }
        public Element View { get; set; }
        public string FamilyName { get; set; }
        public string ViewFamilyTypeName { get; set; }
        public ViewType ViewType { get; set; }
        /// <summary>
        /// True when the view has a primary view, whatever the excludeDependent setting was.
        /// </summary>
        public bool IsDependent { get; set; }
    }

    public class FasadeInfo
    {
        public ElevationMarker ElevationMarker { get; set; }
        public List<ElementId> ListIdsViews { get; set; }

        public FasadeInfo(ElevationMarker ElevationMarker)
        {
            this.ElevationMarker = ElevationMarker;
            this.ListIdsViews = new List<ElementId>();
            // Checks every slot index from 0 to MaximumViewCount - 1, e.g. a marker with a maximum
            // of 4 checks slots 0 to 3.
            for (int i = ElevationMarker.MaximumViewCount, j = 0; j < i; j++)
            {
                ElementId id = ElevationMarker.GetViewId(j);
                if (id != null) this.ListIdsViews.Add(id);
            }
        }
    }

    public static class ViewUtils
    {
        /// <summary>
        /// With the defaults, all seven view types are allowed and dependent views are dropped.
        /// </summary>
        public static List<ModelViewInfo> GetModelViewInfos(
            Document doc,
            bool include3D = true,
            bool includeAreaAndCeilingPlans = true,
            bool excludeDependent = true)
        {
            HashSet<ViewType> allowed = new HashSet<ViewType>()
            {
                ViewType.FloorPlan,
                ViewType.EngineeringPlan,
                ViewType.Section,
                ViewType.Elevation
            };
            if (includeAreaAndCeilingPlans)
            {
                allowed.Add(ViewType.AreaPlan);
                allowed.Add(ViewType.CeilingPlan);
            }

            if (include3D)
                allowed.Add(ViewType.ThreeD);

            // Markers are gathered once, before the loop, so each elevation lookup searches this
            // in-memory list instead of querying the document again.
            List<ElevationMarker> lstFasadeMarkers = new FilteredElementCollector(doc)
                .OfClass(typeof(ElevationMarker))
                .Cast<ElevationMarker>()
                .ToList();

            var lstFasadeInfos = lstFasadeMarkers
                .Select(x => new FasadeInfo(x))
                .ToList();

            List<View> allViews = new FilteredElementCollector(doc)
                .OfClass(typeof(View))
                .Cast<View>()
                .Where(v =>
                    !v.IsTemplate
                    && allowed.Contains(v.ViewType)
                    && (!excludeDependent || (v.GetPrimaryViewId() == ElementId.InvalidElementId))
                )
                .ToList();

            var result = new List<ModelViewInfo>(allViews.Count);
            foreach (var v in allViews)
            {
                var famName = GetHumanReadableFamilyName(v);
                var famType = doc.GetElement(v.GetTypeId()) as ViewFamilyType;
                var info = new ModelViewInfo()
                {
                    Id = v.Id,
                    Name = v.Name,
                    View = v,
                    ViewType = v.ViewType,
                    IsDependent = (v.GetPrimaryViewId() != ElementId.InvalidElementId),
                    FamilyName = famName,
                    ViewFamilyTypeName = famType?.Name ?? v.ViewType.ToString()
                };

                // The first marker whose id list contains the view wins; with none, the record
                // keeps the view itself. Name, ViewType and FamilyName stay those of the view, so
                // two elevations on one marker yield two records sharing the marker's Id.
                if (info.ViewType == ViewType.Elevation)
                {
                    var fasadeInfos =
                        lstFasadeInfos.FirstOrDefault(x => x.ListIdsViews.Contains(info.Id));
                    if (fasadeInfos != null)
                    {
                        info.View = fasadeInfos.ElevationMarker;
                        info.Id = fasadeInfos.ElevationMarker.Id;
                    }
                }

                result.Add(info);
            }

            return result;
        }

        /// <summary>
        /// Each of the seven allowed types maps to a fixed label passed through GT; any other type
        /// returns its enum name unchanged.
        /// </summary>
        private static string GetHumanReadableFamilyName(View v)
        {
            switch (v.ViewType)
            {
                case ViewType.FloorPlan:
                    return ("План этажа").GT();
                case ViewType.EngineeringPlan:
                    return "План (инжен.)".GT();
                case ViewType.CeilingPlan:
                    return "План потолков".GT();
                case ViewType.AreaPlan:
                    return "План помещений".GT();
                case ViewType.Section:
                    return "Разрез".GT();
                case ViewType.Elevation:
                    return "Фасад".GT();
                case ViewType.ThreeD:
                    return ("3D вид").GT();
                default:
                    return v.ViewType.ToString();
            }
        }
    }
}
