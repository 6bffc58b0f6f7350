/*
 * Finds the Revit Level an element belongs to, and names the built-in parameters that hold an
 * element's base level, top level and their offsets. SearchLevel is the entry point: it first
 * reads a level-reference parameter through SearchParamAndGetLevel, then walks from the element to
 * a host (curtain wall, stairs, railing) and reads the host's parameters. For family instances it
 * finally falls back to GetLevel, which picks a level by comparing the element's lowest point with
 * level elevations. The four parameter finders are separate helpers that share the same lookup
 * pattern but return a parameter id rather than a level.
 */
using System.Data;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

namespace LannoVo
{
    public static class LevelStaticClass
    {
        /// <summary>
        /// Returns the element's level, or null when neither parameters, hosts nor geometry yield
        /// one. A non-null result from an earlier step is kept unless a later matching branch
        /// overwrites it.
        /// </summary>
        public static Level SearchLevel(Element el, Document doc)
        {
            Level level = null;
            // Curtain panels and mullions take their level from the host when there is one,
            // otherwise from their own parameters. They return here and never reach the stairs,
            // railing or geometry fallbacks, so a null from this branch is final.
            if (el is Panel || el is Mullion)
            {
                if (el is Panel panel)
                {
                    Element host = panel.Host;
                    if (host != null)
                    {
                        level = SearchParamAndGetLevel(doc, host);
                    }
                    else
                        level = SearchParamAndGetLevel(doc, el);
                }
                if (el is Mullion mullion)
                {
                    Element host = mullion.Host;
                    if (host != null)
                    {
                        level = SearchParamAndGetLevel(doc, host);
                    }
                    else
                        level = SearchParamAndGetLevel(doc, el);
                }
                return level;
            }
            // For other elements the element's own level parameter is tried first; the host-based
            // branches below run only when it gives nothing.
            level = SearchParamAndGetLevel(doc, el);
            if (level == null)
            {
                // Landings and runs usually carry no level reference of their own, so the owning
                // Stairs element is asked instead.
                if (el is StairsLanding stairsLanding)
                {
                    var hostel = stairsLanding.GetStairs();
                    if (hostel != null)
                    {
                        level = SearchParamAndGetLevel(doc, hostel);
                    }
                }
                if (el is StairsRun str)
                {
                    var hostel = str.GetStairs();
                    if (hostel != null)
                    {
                        level = SearchParamAndGetLevel(doc, hostel);
                    }
                }
                // A railing's HostId can point at stairs, a landing, a run or some other host.
                // Landings and runs are resolved up to their Stairs before the parameters are
                // read; any other host is read directly.
                if (el is Railing rl)
                {
                    var hostelement = doc.GetElement(rl.HostId);
                    if (hostelement != null)
                    {
                        if (hostelement is Stairs) { level = SearchParamAndGetLevel(doc, hostelement); }
                        else if (hostelement is StairsLanding stl)
                        {
                            var hostel = stl.GetStairs();
                            if (hostel != null)
                            {
                                level = SearchParamAndGetLevel(doc, hostel);
                            }
                        }
                        else if (hostelement is StairsRun sr)
                        {
                            var hostel = sr.GetStairs();
                            if (hostel != null)
                            {
                                level = SearchParamAndGetLevel(doc, hostel);
                            }
                        }
                        else
                            level = SearchParamAndGetLevel(doc, hostelement);
                    }
                }
                // A top rail is resolved through its owning railing: first the railing's own
                // parameters, then, if they give no level, the railing's host by the same rules as
                // the Railing branch above.
                if (el is TopRail tr)
                {
                    ElementId host_railing_Id = tr.HostRailingId;
                    if (host_railing_Id != null)
                    {
                        var rlng = doc.GetElement(host_railing_Id) as Railing;
                        if (rlng != null)
                        {
                            if (rlng is Railing rl1)
                            {
                                level = SearchParamAndGetLevel(doc, rl1);
                                if (level == null)
                                {
                                    var hostelement = doc.GetElement(rl1.HostId);
                                    if (hostelement != null)
                                    {
                                        if (hostelement is Stairs) { level = SearchParamAndGetLevel(doc, hostelement); }
                                        else if (hostelement is StairsLanding stl)
                                        {
                                            var hostel = stl.GetStairs();
                                            if (hostel != null)
                                            {
                                                level = SearchParamAndGetLevel(doc, hostel);
                                            }
                                        }
                                        else if (hostelement is StairsRun sr)
                                        {
                                            var hostel = sr.GetStairs();
                                            if (hostel != null)
                                            {
                                                level = SearchParamAndGetLevel(doc, hostel);
                                            }
                                        }
                                        else
                                            level = SearchParamAndGetLevel(doc, hostelement);
                                    }
                                }
                            }
                        }
                    }
                }
                // A family instance in the category with this fixed id is traced through the
                // HandRail that lists it among its supports, then through that handrail's railing
                // and the railing's host.
                if (el is FamilyInstance fi)
                {
                    if (fi.Category != null)
                    {
                        if (fi.Category.Id == new ElementId(-2000948))
                        {
                            // Collects every non-type element in the category with this fixed id
                            // and keeps only those that are HandRail objects, so GetSupports can
                            // be called on them.
                            var handrails = new FilteredElementCollector(doc).OfCategory((BuiltInCategory)(-2000947)).WhereElementIsNotElementType().ToElements().ToList()
                                .Where(x => x is HandRail).Select(x => (HandRail)x).ToList();
                            // Takes the first handrail whose support ids include this element.
                            // When no handrail lists it, railing_host is null and this branch
                            // leaves level unchanged.
                            var railing_host = handrails.Where(x => x.GetSupports().ToList().Contains(el.Id)).FirstOrDefault();
                            if (railing_host != null)
                            {
                                var host_railing_Id = railing_host.HostRailingId;
                                if (host_railing_Id != null)
                                {
                                    var rlng = doc.GetElement(host_railing_Id) as Railing;
                                    if (rlng != null)
                                    {
                                        level = SearchParamAndGetLevel(doc, rlng);
                                        if (level == null)
                                        {
                                            var hostelement = doc.GetElement(rlng.HostId);
                                            if (hostelement != null)
                                            {
                                                if (hostelement is Stairs) { level = SearchParamAndGetLevel(doc, hostelement); }
                                                else if (hostelement is StairsLanding stl)
                                                {
                                                    var hostel = stl.GetStairs();
                                                    if (hostel != null)
                                                    {
                                                        level = SearchParamAndGetLevel(doc, hostel);
                                                    }
                                                }
                                                else if (hostelement is StairsRun sr)
                                                {
                                                    var hostel = sr.GetStairs();
                                                    if (hostel != null)
                                                    {
                                                        level = SearchParamAndGetLevel(doc, hostel);
                                                    }
                                                }
                                                else
                                                    level = SearchParamAndGetLevel(doc, hostelement);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Same resolution chain as the TopRail branch, starting from the handrail's
                // HostRailingId.
                if (el is HandRail hr)
                {
                    ElementId host_railing_Id = hr.HostRailingId;
                    if (host_railing_Id != null)
                    {
                        var rlng = doc.GetElement(host_railing_Id) as Railing;
                        if (rlng != null)
                        {
                            if (rlng is Railing rl1)
                            {
                                level = SearchParamAndGetLevel(doc, rl1);
                                if (level == null)
                                {
                                    var hostelement = doc.GetElement(rl1.HostId);
                                    if (hostelement != null)
                                    {
                                        if (hostelement is Stairs) { level = SearchParamAndGetLevel(doc, hostelement); }
                                        else if (hostelement is StairsLanding stl)
                                        {
                                            var hostel = stl.GetStairs();
                                            if (hostel != null)
                                            {
                                                level = SearchParamAndGetLevel(doc, hostel);
                                            }
                                        }
                                        else if (hostelement is StairsRun sr)
                                        {
                                            var hostel = sr.GetStairs();
                                            if (hostel != null)
                                            {
                                                level = SearchParamAndGetLevel(doc, hostel);
                                            }
                                        }
                                        else
                                            level = SearchParamAndGetLevel(doc, hostelement);
                                    }
                                }
                            }
                        }
                    }
                }
                // Last resort for family instances: derive the level from geometry and elevation
                // instead of from parameters.
                if (level == null && el is FamilyInstance fi1)
                {
                    var level1 = GetLevel(fi1);
                    level = level1;
                }
            }
            return level;
        }

        /// <summary>
        /// Tries the candidate built-in parameters in list order and returns the first whose value
        /// resolves to a Level. A parameter that is present but holds an id that is not a Level
        /// (for example an empty reference) is skipped, and the search goes on. Returns null when
        /// none resolves.
        /// </summary>
        public static Level SearchParamAndGetLevel(Document doc, Element el)
        {
            Level lvl = null;
            // Order decides priority: when an element carries more than one of these parameters,
            // the earliest one in this list that resolves to a Level wins.
            List<BuiltInParameter> par_mark_s = new List<BuiltInParameter>
            {
                (BuiltInParameter)(-1001352), (BuiltInParameter)(-1114000), (BuiltInParameter)(-1001952), (BuiltInParameter)(-1001383),
                (BuiltInParameter)(-1001708), (BuiltInParameter)(-1001350), BuiltInParameter.WALL_BASE_CONSTRAINT, (BuiltInParameter)(-1007200),
                (BuiltInParameter)(-1008620), (BuiltInParameter)(-1006916), (BuiltInParameter)(-1002062), (BuiltInParameter)(-1001365), (BuiltInParameter)(-1001715),
                (BuiltInParameter)(-1133500)
            };
            var paremeters = el.Parameters.Cast<Parameter>();
            foreach (var param in par_mark_s)
            {
                // Checks that the element actually has a parameter with this built-in id before
                // reading it, since get_Parameter is then called by that id. Definitions whose
                // built-in id is -1 are left out of the match.
                if (paremeters.Where(x => (long)((InternalDefinition)x.Definition).BuiltInParameter != -1 && param == ((InternalDefinition)x.Definition).BuiltInParameter).Count() != 0)
                {
                    lvl = doc.GetElement(el.get_Parameter(param).AsElementId()) as Level;
                    if (lvl != null) { return lvl; }
                }
            }
            return lvl;
        }


        /// <summary>
        /// Returns the first parameter in this list that the element has, without reading its
        /// value. When none is present the result is (BuiltInParameter)(-1), which callers must
        /// test for before using it.
        /// </summary>
        public static BuiltInParameter SearchParamSmechenie(Element el, Document doc)
        {
            BuiltInParameter par_mark_name = (BuiltInParameter)(-1);
            List<BuiltInParameter> par_mark_s = new List<BuiltInParameter>
            { (BuiltInParameter)(-1001361), (BuiltInParameter)(-1001360), (BuiltInParameter)(-1001951), 
                (BuiltInParameter)(-1002300), (BuiltInParameter)(-1001701), (BuiltInParameter)(-1008621),
                (BuiltInParameter)(-1001357), BuiltInParameter.WALL_BASE_OFFSET, (BuiltInParameter)(-1007218),
                (BuiltInParameter)(-1001364), (BuiltInParameter)(-1133501)};
            foreach (var param in par_mark_s)
            {
                if (el.Parameters.Cast<Parameter>().Where(x => (long)((InternalDefinition)x.Definition).BuiltInParameter != -1 && param == ((InternalDefinition)x.Definition).BuiltInParameter).Count() != 0)
                {
                    par_mark_name = param;
                    return par_mark_name;
                }
            }
            return par_mark_name;
        }


        /// <summary>
        /// Same lookup as SearchParamSmechenie over a shorter list that includes WALL_TOP_OFFSET.
        /// It returns (BuiltInParameter)(-1) when the element has none of these parameters.
        /// </summary>
        public static BuiltInParameter SearchParamVerhSmechenie(Element el, Document doc)
        {
            BuiltInParameter par_mark_name = (BuiltInParameter)(-1);
            List<BuiltInParameter> par_mark_s = new List<BuiltInParameter>
            { (BuiltInParameter)(-1001358), BuiltInParameter.WALL_TOP_OFFSET, (BuiltInParameter)(-1007219)};
            foreach (var param in par_mark_s)
            {
                if (el.Parameters.Cast<Parameter>().Where(x => (long)((InternalDefinition)x.Definition).BuiltInParameter != -1 && param == ((InternalDefinition)x.Definition).BuiltInParameter).Count() != 0)
                {
                    par_mark_name = param;
                    return par_mark_name;
                }
            }
            return par_mark_name;
        }

        /// <summary>
        /// Returns the id of the first level-reference parameter the element has, or
        /// (BuiltInParameter)(-1). Unlike SearchParamAndGetLevel it does not check that the value
        /// is a Level. Its list is shorter and ordered differently, so the parameter it names can
        /// differ from the one that gave SearchLevel its result.
        /// </summary>
        public static BuiltInParameter GetParameterLevel(Element el, Document doc)
        {
            BuiltInParameter par_mark_name = (BuiltInParameter)(-1);
            List<BuiltInParameter> par_mark_s = new List<BuiltInParameter>
            {
                (BuiltInParameter)(-1001352), (BuiltInParameter)(-1114000), (BuiltInParameter)(-1001952), (BuiltInParameter)(-1001708),
                (BuiltInParameter)(-1008620), (BuiltInParameter)(-1001350), BuiltInParameter.WALL_BASE_CONSTRAINT, (BuiltInParameter)(-1007200),
                (BuiltInParameter)(-1001383), (BuiltInParameter)(-1133500)
            };
            foreach (var param in par_mark_s)
            {
                if (el.Parameters.Cast<Parameter>().Where(x => (long)((InternalDefinition)x.Definition).BuiltInParameter != -1 && param == ((InternalDefinition)x.Definition).BuiltInParameter).Count() != 0)
                {
                    par_mark_name = param;
                    return par_mark_name;
                }
            }
            return par_mark_name;
        }

        /// <summary>
        /// Finds which parameter holds the element's top level. WALL_HEIGHT_TYPE is in the list, so
        /// for walls this names the top-constraint parameter. It returns (BuiltInParameter)(-1)
        /// when none is present.
        /// </summary>
        public static BuiltInParameter GetParameterVerhLevel(Element el, Document doc)
        {
            BuiltInParameter par_mark_name = (BuiltInParameter)(-1);
            List<BuiltInParameter> par_mark_s = new List<BuiltInParameter>
            { (BuiltInParameter)(-1001351), BuiltInParameter.WALL_HEIGHT_TYPE, (BuiltInParameter)(-1007201)};
            foreach (var param in par_mark_s)
            {
                if (el.Parameters.Cast<Parameter>().Where(x => (long)((InternalDefinition)x.Definition).BuiltInParameter != -1 && param == ((InternalDefinition)x.Definition).BuiltInParameter).Count() != 0)
                {
                    par_mark_name = param;
                    return par_mark_name;
                }
            }
            return par_mark_name;
        }

        /// <summary>
        /// Picks a level from elevation alone. It uses the element's lowest point and chooses the
        /// highest level at or below it. If no level is at or below that point, it chooses the
        /// lowest level above it. For a family instance of an in-place family, point stays null and
        /// the method returns null.
        /// </summary>
        public static Level GetLevel(Element el)
        {
            Level level = null;
            // Reads the levels from the element's own document, so no Document argument is needed.
            List<Element> leve = new FilteredElementCollector(el.Document).OfClass(typeof(Level)).WhereElementIsNotElementType().ToElements().ToList();
            List<LevelInfo> levels = new List<LevelInfo>();
            foreach (Element l in leve)
            {
                var level_check = l as Level;
                // Elevations are scaled by 304.8 and rounded. With Revit's internal feet this
                // compares them as whole millimetres, matching the scaled point Z below.
                levels.Add(new LevelInfo(level_check, Math.Round(level_check.ProjectElevation * 304.8)));
            }
            XYZ point = null;
            if (el is FamilyInstance fi)
            {
                var family = fi.Symbol.Family;
                if (family != null)
                {
                    // Only loadable families are measured. In-place families skip geometry
                    // entirely and fall through with no point.
                    if (family.IsInPlace == false)
                    {
                        List<XYZ> points = new List<XYZ>();
                        // Non-visible objects and fine detail are included so that hidden solids
                        // and finer geometry also add edge endpoints.
                        Options op2 = new Options();
                        op2.IncludeNonVisibleObjects = true;
                        op2.DetailLevel = ViewDetailLevel.Fine;
                        GeometryElement gm2 = el.get_Geometry(op2);
                        foreach (GeometryObject gmo in gm2)
                        {
                            var so = new List<Solid>();
                            if (gmo is Solid)
                            {
                                Solid sol = gmo as Solid;
                                // Both endpoints of every edge are collected, so the lowest vertex
                                // of the solid is among the points.
                                points.AddRange(sol.Edges.Cast<Edge>().Select(x => x.AsCurve().GetEndPoint(0)).ToList().ToArray());
                                points.AddRange(sol.Edges.Cast<Edge>().Select(x => x.AsCurve().GetEndPoint(1)).ToList().ToArray());
                            }
                            if (gmo is GeometryInstance)
                            {
                                GeometryInstance gmi = (GeometryInstance)gmo;
                                // GetInstanceGeometry returns the nested family geometry already
                                // placed in model coordinates, so its Z values are comparable with
                                // level elevations. Edges with no curve are skipped here.
                                GeometryElement gmt = gmi.GetInstanceGeometry();
                                foreach (GeometryObject gmo2 in gmt)
                                {
                                    if (gmo2 is Solid)
                                    {
                                        points.AddRange(((Solid)gmo2).Edges.Cast<Edge>().ToList().Where(x => x.AsCurve() != null).Select(x => x.AsCurve().GetEndPoint(0)).ToList().ToArray());
                                        points.AddRange(((Solid)gmo2).Edges.Cast<Edge>().ToList().Where(x => x.AsCurve() != null).Select(x => x.AsCurve().GetEndPoint(1)).ToList().ToArray());
                                    }
                                }
                            }
                        }
                        // When the geometry yields no solids or edges, the insertion point is used
                        // instead.
                        if (points.Count == 0 && fi.Location is LocationPoint loc2)
                        {
                            var lp = fi.Location as LocationPoint;
                            points.Add(lp.Point);
                        }
                        if (points.Count != 0)
                        {
                            // Keeps the first point with the smallest Z. Any point at that height
                            // gives the same level.
                            var min = points.Select(x => x.Z).ToList().Min();
                            point = points.Where(x => x.Z == min).FirstOrDefault();
                        }
                    }
                }
            }
            else
            {
                // Elements that are not family instances use their location. A point location is
                // taken as is, while a curve uses its lower endpoint (p2 when the ends are equal).
                // Other location types leave point null, and null is returned.
                var i = el.Location;
                if (i is LocationPoint point1)
                {
                    point = point1.Point;
                }
                if (i is LocationCurve crv)
                {
                    var curve = crv.Curve;
                    XYZ p1 = curve.GetEndPoint(0);
                    XYZ p2 = curve.GetEndPoint(1);
                    if (p1.Z < p2.Z)
                        point = p1;
                    else
                        point = p2;
                }
            }
            if (point != null)
            {
                // Example: levels at 0 and 3000 mm and a point at Z = 3.5 ft give 1066.8 mm,
                // rounded to 1067. Only the 0 level passes this filter, so its gap of 1066.8 is
                // the minimum and that level is returned. With the point at 10 ft (3048 mm), both
                // levels pass and the 3000 level wins with a gap of 48.
                var level_list = levels.Where(x => x.levelElevation <= Math.Round(point.Z * 304.8)).Select(x => x).ToList();
                if (level_list.Count > 0)
                {
                    // The filter uses the rounded point height, but the gaps use the unrounded
                    // value. Ties on the minimum return the first matching level in collector
                    // order.
                    var min = level_list.Select(x => point.Z * 304.8 - x.levelElevation).Min();
                    var level_min = level_list.Where(x => point.Z * 304.8 - x.levelElevation == min).Select(x => x.level).FirstOrDefault();
                    return level_min;
                }
                else
                {
                    // Reached when the point is below every level. For example, Z = -1 ft (-304.8
                    // mm) with levels at 0 and 3000 gives gaps of 304.8 and 3304.8, so the 0 level
                    // is returned.
                    var level_list1 = levels.Where(x => x.levelElevation > Math.Round(point.Z * 304.8)).Select(x => x).ToList();
                    var min = level_list1.Select(x => x.levelElevation - point.Z * 304.8).Min();
                    var level_min = level_list1.Where(x => x.levelElevation - point.Z * 304.8 == min).Select(x => x.level).FirstOrDefault();
                    return level_min;
                }
            }
            return level;
        }
    }
}
