/*
 * Writes a level range into a named parameter for every hole that belongs to a chain. The chain's
 * elements and the hole are resolved to levels and sorted by elevation. The lowest and highest
 * level names are then stored on each element.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace TorteVan
{
    public static class HelperWriteLevelsInHolesShaft
    {
        public static void
            StartWriteLevelsInHolesShaft(List<HoleInfoClass> AllHoles,
            string namePar)
        {
            List<HoleInfoClass> holes = AllHoles
                .Where(x => x.isElementInChain).ToList();

            foreach (HoleInfoClass hole in holes)
            {
                List<Element> els = hole.ListElemsChain;
                // The hole joins the chain, so its level counts toward the range and it receives
                // the value too.
                els.Add(hole.hole);
                List<Level> levels = els.Select
                    (x => GetLevel(x)).Where(x => x != null).ToList();
                if (levels.Count > 0)
                {
                    levels = levels.OrderBy(x => x.Elevation).ToList();
                    string lowestLevel = levels[0].Name;
                    string heigthestLevel = levels.Last().Name;

                    // For example, levels L1 at elevation 0 and L3 at 9000 give "L1 - L3"; a
                    // single level gives its name twice.
                    string str = $"{lowestLevel} - {heigthestLevel}";

                    foreach (Element e in els)
                    {
                        // An element without the parameter makes FirstOrDefault return null; the
                        // exception is swallowed so the remaining elements are still written.
                        try
                        {
                            e.GetParameters(namePar)
                                .FirstOrDefault().Set(str);
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when LevelId does not resolve to a Level or the lookup throws; the caller
        /// filters nulls out.
        /// </summary>
        public static Level GetLevel(Element el)
        {
            try
            {
                return el.Document.GetElement(el.LevelId) as Level;
            }
            catch { return null; }
        }
    }
}
