/*
 * Finds every pair of holes whose padded box solids overlap in space. Each hole is tested against
 * every other hole of the same location type. Overlap means a Revit boolean intersection with a
 * volume above a small tolerance.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace TorteVan
{
    public static class HelperCheckIntersectHoles
    {

        /// <summary>
        /// A pair is stored only once. For ids 5 and 9 the key "5_9" is saved, and the reversed
        /// visit (9, 5) matches it through the second Contains check. Pairs that don't intersect
        /// are tested in both orders.
        /// </summary>
        public static List<IntersectHolesInfo> GetAllIntersections(List<BigHoleInfo> AllHolesInfosForIntersect)
        {

            var intersectHolesInfo = new List<IntersectHolesInfo>();
            var allIntersectHolesId = new List<string>();
            foreach (var hole1 in AllHolesInfosForIntersect)
            {
                foreach (var hole2 in AllHolesInfosForIntersect)
                {

                    // Holes with different location types, vertical and horizontal, are never
                    // compared.
                    if (hole1.elId != hole2.elId && hole1.holeInfoClass.typeHoleLoc == hole2.holeInfoClass.typeHoleLoc)
                    {
                        string id1 = hole1.elId.ToString();
                        string id2 = hole2.elId.ToString();
                        if (allIntersectHolesId.Contains(id1 + "_" + id2) || allIntersectHolesId.Contains(id2 + "_" + id1))
                        {
                            continue;
                        }
                        if (AreSolidsIntersecting(hole1.bigSolid, hole2.bigSolid))
                        {
                            intersectHolesInfo.Add(new IntersectHolesInfo(hole1, hole2));
                            allIntersectHolesId.Add(id1 + "_" + id2);
                        }
                    }

                }
            }

            return intersectHolesInfo;

        }




        /// <summary>
        /// A boolean operation that throws, for example on a null or bad solid, counts as no
        /// intersection.
        /// </summary>
        public static bool AreSolidsIntersecting(Solid solid1, Solid solid2)
        {
            try
            {
                Solid intersection = BooleanOperationsUtils.ExecuteBooleanOperation(solid1, solid2, BooleanOperationsType.Intersect);
                // Solids that only touch give zero volume, and the tolerance rejects them along
                // with tiny numerical slivers.
                return intersection != null && intersection.Volume > 0.000001; 
            }
            catch
            {
                return false; 
            }
        }
    }
}
