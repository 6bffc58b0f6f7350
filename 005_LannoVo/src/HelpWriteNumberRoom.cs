/*
 * Builds a text value from parameters of the room or MEP space each host element sits in, and
 * writes that text into a named parameter of the element. Each searched document is either the
 * host itself or a loaded link matched to its placed instances, and each one gets its own
 * transaction on the host document. Inside that transaction, every family instance's location
 * point or curve midpoint goes through a fixed chain of searches: the exact point, then points on
 * the element's solid edges, then points stepped straight down, then a 3×3×3 sample grid checked
 * for clear sight lines in a named 3D view. Rooms and spaces use parallel methods with the same
 * algorithm. A failure while filling a parameter ends the current pass without commit, and the
 * outer loop continues with the next document or link instance.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Analysis;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LannoVo
{
    public static class HelpWriteNumberRoom
    {
        /// <summary>
        /// Runs one pass of WriteNumberRoom for each searched document. With link set, a document
        /// is paired with every link instance whose loaded document has the same title, so a model
        /// placed twice is searched twice with two transforms. Without link, the document is
        /// searched directly with no transform. Passes run in list order, and each one rewrites the
        /// target parameter of the elements it resolves, so an element found by several passes
        /// keeps the last value written.
        /// </summary>
        public static void WriteNumberRoomInElement(List<Element> Elements, List<Document> ListDocs, List<RevitLinkInstance> ListAllLinks, Document _doc, string stadia, bool searchRoom, bool link, bool dop, string nameView, double valueFloor, double valueWall, DataGridView dgv2, string nameParam)
        {
            foreach (Document linkDoc in ListDocs)
            {
                List<Element> all_rooms = new List<Element>();
                all_rooms = new FilteredElementCollector(linkDoc)
                        .OfCategory(searchRoom ? BuiltInCategory.OST_Rooms : BuiltInCategory.OST_MEPSpaces)
                        .WhereElementIsNotElementType()
                        .ToElements().ToList();
                // A document with no rooms, or no spaces when spaces are searched, is skipped
                // before any transaction is opened.
                if (all_rooms.Count > 0)
                {
                    if (link)
                    {
                        // GetLinkDocument returns null for unloaded links, so those instances are
                        // left out. Matching is by Title rather than by file path, so separate
                        // link files with equal titles would all match this document.
                        List<RevitLinkInstance> revitLinks = ListAllLinks.Where(x => x.GetLinkDocument() != null && x.GetLinkDocument().Title == linkDoc.Title).Select(x => x).ToList();
                        foreach (RevitLinkInstance arLink in revitLinks)
                        {
                            WriteNumberRoom(_doc, Elements, linkDoc, arLink, stadia, searchRoom, link, dop, nameView, valueFloor, valueWall, dgv2, nameParam);
                        }
                    }
                    else
                    {
                        WriteNumberRoom(_doc, Elements, linkDoc, null, stadia, searchRoom, link, dop, nameView, valueFloor, valueWall, dgv2, nameParam);
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the named phase in ArDoc, then walks the element list inside one host
        /// transaction and writes the parameter for each family instance whose room or space is
        /// found. Returning before Commit leaves the transaction uncommitted, so disposing it at
        /// the end of the using block rolls back everything written in this pass. The phase must
        /// exist in the searched document, because room and space lookups by point depend on the
        /// phase.
        /// </summary>
        public static void WriteNumberRoom(Document _doc, List<Element> Elements, Document ArDoc, RevitLinkInstance ArLink, string stadia, bool searchRoom, bool link, bool dop, string nameView, double valueFloor, double valueWall, DataGridView dgv2, string nameParam)
        {
            using (Transaction tr2 = new Transaction(_doc))
            {
                // The transaction belongs to the host document because only host elements are
                // written; ArDoc is only read.
                tr2.Start(TR.GT("Запись номера помещения в параметр"));

                // The first phase whose Name equals stadia exactly (a case-sensitive string
                // comparison) is the one used.
                IList<Element> phases2 = new FilteredElementCollector(ArDoc).OfClass(typeof(Autodesk.Revit.DB.Phase)).WhereElementIsNotElementType().ToElements();
                List<string> ListPhace = new List<string>();
                bool vihod = false;
                Phase phace = null;
                foreach (Element phase in phases2)
                {
                    if (phase.Name == stadia)
                    {
                        vihod = true;
                        phace = phase as Phase;
                        break;
                    }
                }

                // A missing phase ends this pass before the progress form is created. Nothing has
                // been written yet, so the rollback on dispose loses nothing.
                if (vihod == false)
                {
                    MessageBox.Show(TR.GT("Не найдена стадия  ") + stadia + " !");
                    return;
                }

                XYZ pointRoom = new XYZ();

                int error = 0;

                // Progress runs from 0 to Elements.Count and advances once per element, including
                // elements that are not family instances and are skipped, so a full pass always
                // brings the bar to its maximum.
                ProgressBarForm pr = new ProgressBarForm(0, Elements.Count);
                int count = 0;
                pr.Show();

                foreach (Element el in Elements)
                {
                    Room room = null;
                    Space space = null;
                    // Only family instances are searched; any other element just advances the
                    // progress count.
                    if (el is FamilyInstance fm)
                    {
                        // The link's total transform maps link coordinates to host coordinates.
                        // Its inverse, kept here, maps the host element's point into the link
                        // document, where the room or space lookup has to be made. Later steps
                        // apply trLink.Inverse to bring points back to host coordinates when rays
                        // are cast in the host view.
                        Transform trLink = null;
                        if (link)
                            trLink = ArLink.GetTotalTransform().Inverse;

                        var location = el.Location;
                        LocationPoint loc;
                        if (location is LocationPoint)
                        {
                            loc = (location as LocationPoint);
                            var trueCenter = loc.Point;
                            CommonSearch(ref room, ref space, ArDoc, phace, el, trLink, trueCenter, searchRoom, link, dop, nameView, valueFloor, valueWall, _doc);
                        }

                        if (location is LocationCurve)
                        {
                            LocationCurve locc = (location as LocationCurve);
                            // Line-based elements use the midpoint of the straight chord between
                            // the two curve ends; for an arc this point lies off the curve. For
                            // example, ends (0,0,0) and (4,2,0) give (2,1,0). Elements with
                            // neither location kind are left unsearched.
                            XYZ center = (locc.Curve.GetEndPoint(0) + locc.Curve.GetEndPoint(1)) / 2;
                            var trueCenter = center;
                            CommonSearch(ref room, ref space, ArDoc, phace, el, trLink, trueCenter, searchRoom, link, dop, nameView, valueFloor, valueWall, _doc);
                        }

                        // Rooms and spaces go through the same FillParameter, since it reads
                        // parameters by name from any Element. Only one of the two can be set,
                        // because CommonSearch fills room when searchRoom is true and space
                        // otherwise.
                        if (room != null)
                        {
                            FillParameter(el, room, ref error, dgv2, nameParam);
                            // error becomes 1 when a listed source parameter or the target
                            // parameter is missing. The pass then stops at once, and because
                            // Commit is skipped, values already written for earlier elements in
                            // this pass are rolled back.
                            if (error == 1)
                            {
                                pr.Close();
                                return;
                            }
                        }

                        if (space != null)
                        {
                            FillParameter(el, space, ref error, dgv2, nameParam);
                            if (error == 1)
                            {
                                pr.Close();
                                return;
                            }
                        }
                    }

                    count++;
                    pr.progressBar1.Value = count;
                }
                // Commit runs only after every element has been processed. The progress form is
                // closed after it on this path, and before each early return on the others.
                tr2.Commit();
                pr.Close();
            }
        }

        /// <summary>
        /// Dispatches to SearchRoom or SearchSpace, first converting the host point into link
        /// coordinates when link is set. The original point is passed along as well, because later
        /// steps cast rays in the host document's 3D view and need host coordinates. The error flag
        /// set by the search methods stays inside this method; the caller only sees which of room
        /// or space came back non-null.
        /// </summary>
        private static void CommonSearch(ref Room room, ref Space space, Document ArDoc, Phase phace, Element el, Transform trLink, XYZ locpoint, bool searchRoom, bool link, bool dop, string nameView, double valueFloor, double valueWall, Document _doc)
        {
            int error = 0;

            if (searchRoom)
            {
                if (link)
                {
                    // trLink is non-null whenever link is set, because WriteNumberRoom builds it
                    // from ArLink under the same flag.
                    XYZ point = trLink.OfPoint(locpoint);
                    room = SearchRoom(point, ArDoc, phace, el, ref error, locpoint, trLink, dop, nameView, valueFloor, valueWall, _doc);
                    if (error == 1)
                        return;
                }
                else
                {
                    room = SearchRoom(locpoint, ArDoc, phace, el, ref error, locpoint, trLink, dop, nameView, valueFloor, valueWall, _doc);
                    if (error == 1)
                        return;
                }
            }

            // The room and space branches are exclusive, since this test is just the negation of
            // the one above.
            if (!searchRoom)
            {
                if (link)
                {
                    XYZ point = trLink.OfPoint(locpoint);
                    space = SearchSpace(point, ArDoc, phace, el, ref error, locpoint, trLink, dop, nameView, valueFloor, valueWall, _doc);
                    if (error == 1)
                        return;
                }
                else
                {
                    space = SearchSpace(locpoint, ArDoc, phace, el, ref error, locpoint, trLink, dop, nameView, valueFloor, valueWall, _doc);
                    if (error == 1)
                        return;
                }
            }
        }

        /// <summary>
        /// Tries increasingly expensive searches and stops at the first one that yields a room: the
        /// point itself, then edge points of the element's geometry, then probes straight down from
        /// the point, then the sight-line grid. Each stage returns null immediately if it raised
        /// the error flag, which happens when the named 3D view is missing.
        /// </summary>
        public static Room SearchRoom(XYZ point, Document ArDoc, Phase phace, Element el, ref int error, XYZ pointElement, Transform trLink, bool dop, string nameView, double valueFloor, double valueWall, Document _doc)
        {
            Room room = null;
            // point is already in ArDoc coordinates here, so the lookup runs directly in the
            // searched document.
            room = ArDoc.GetRoomAtPoint(point, phace);
            if (room == null)
            {
                room = PoiskByGeometryRoom(room, point, phace, el, ArDoc, ref error, pointElement, trLink, nameView, valueFloor, _doc);
                if (error == 1)
                {
                    return null;
                }
            }
            if (room == null)
            {
                room = PoiskVnizRoom(room, point, phace, ArDoc, ref error, el, pointElement, nameView, valueFloor, _doc);
                if (error == 1)
                {
                    return null;
                }
            }
            if (room == null)
            {
                room = ShootAroundRoom(room, phace, el, ArDoc, point, dop, ref error, trLink, nameView, valueWall, valueFloor, _doc);
                if (error == 1)
                {
                    return null;
                }
            }
            return room;
        }

        /// <summary>
        /// Probes points below the given point at a fixed step until a room is found or the depth
        /// reaches the clearance measured by GetHeight. Example: a clearance of 5.0 gives probes at
        /// depths of about 1.64, 3.28 and 4.92; the next depth, 6.56, is not below 5.0, so the loop
        /// ends. A clearance of 0, or one smaller than a single step, tries nothing. A non-null
        /// room argument is returned unchanged.
        /// </summary>
        public static Room PoiskVnizRoom(Room room, XYZ point, Phase phace, Document ArDoc, ref int error, Element el, XYZ pointElement, string nameView, double valueFloor, Document _doc)
        {
            double iteration = 1.6404199475065617;
            // point is the probe origin in ArDoc coordinates, while pointElement is the same
            // location in host coordinates, which the downward ray in the host view needs.
            double heightElement = GetHeight(ref error, point, ArDoc, el, pointElement, nameView, valueFloor, _doc);

            while (iteration < heightElement)
            {
                if (room == null)
                {
                    XYZ point1 = new XYZ(point.X, point.Y, point.Z - iteration);
                    room = ArDoc.GetRoomAtPoint(point1, phace);
                    iteration += 1.6404199475065617;
                }
                else
                    break;
            }
            return room;
        }

        /// <summary>
        /// Collects the end points of every edge of the solids inside the element's geometry
        /// instances and probes every fifth one. This lets an element whose insertion point lies
        /// outside any room still be matched by a part of its body that lies inside one. Each
        /// sampled point is tried directly and then by stepping down, and the first room found ends
        /// the search. Points from GetInstanceGeometry are in host coordinates, so they are moved
        /// into link coordinates with trLink when it is set.
        /// </summary>
        public static Room PoiskByGeometryRoom(Room room, XYZ point, Phase phace, Element el, Document ArDoc, ref int error, XYZ pointElement, Transform trLink, string nameView, double valueFloor, Document _doc)
        {
            List<XYZ> listPoint = new List<XYZ>();

            if (el is FamilyInstance)
            {
                FamilyInstance fi = (FamilyInstance)el;
                Options opt = new Options();
                // Non-visible geometry is included and Fine detail is requested, so solids that
                // appear only at other visibility or detail settings still contribute points.
                opt.IncludeNonVisibleObjects = true;
                opt.DetailLevel = ViewDetailLevel.Fine;

                var geomElmById = el.get_Geometry(opt);

                if (geomElmById != null)
                {
                    foreach (GeometryObject geomObj in geomElmById)
                    {
                        List<Solid> solidList = new List<Solid>();

                        if (geomObj is Solid)
                        {
                            var geomSolid = geomObj as Solid;
                            solidList.Add(geomSolid);
                        }

                        if (geomObj is GeometryInstance)
                        {
                            GeometryInstance geomInst = (GeometryInstance)geomObj;
                            GeometryElement geomElem = geomInst.GetInstanceGeometry();

                            foreach (GeometryObject geomObjs in geomElem)
                            {
                                if (geomObjs is Solid)
                                {
                                    // Each edge contributes both of its end points, so shared
                                    // vertices appear several times; the sampling step below thins
                                    // the list rather than removing duplicates.
                                    listPoint.AddRange((((Solid)geomObjs).Edges)
                                        .Cast<Edge>().Select(x => x.AsCurve().GetEndPoint(0)).ToList().ToArray());

                                    listPoint.AddRange((((Solid)geomObjs).Edges)
                                    .Cast<Edge>().Select(x => x.AsCurve().GetEndPoint(1)).ToList().ToArray());
                                }
                            }
                        }
                    }
                }
            }
            // With a step of 5 and 23 points, indices 0, 5, 10, 15 and 20 are probed. Only solids
            // nested in geometry instances reach listPoint, so an element whose geometry consists
            // only of top-level solids yields an empty list and this loop does nothing.
            for (int i = 0; i < listPoint.Count; i += 5)
            {
                var pointEl = listPoint[i];
                var pointEl1 = listPoint[i];
                if (trLink != null)
                    pointEl1 = trLink.OfPoint(pointEl1);
                room = ArDoc.GetRoomAtPoint(pointEl1, phace);
                if (room != null)
                    break;
                // Each downward probe calls GetHeight, which reruns its collectors and casts a
                // ray, so the cost grows with the number of sampled points.
                room = PoiskVnizRoom(room, pointEl1, phace, ArDoc, ref error, el, pointEl, nameView, valueFloor, _doc);
                if (room != null || error == 1)
                    break;
            }
            return room;
        }

        /// <summary>
        /// Last-resort search: samples rooms on a 3×3×3 grid around the point and returns the first
        /// sampled room that a ray from the element's location can reach in the named 3D view
        /// without hitting anything first. With dop set, thin walls, doors hosted in them and thin
        /// slabs do not block the ray. Without dop, only the element's own category is ignored. The
        /// room argument is returned unchanged when no candidate is visible.
        /// </summary>
        public static Room ShootAroundRoom(Room room, Phase phace, Element el, Document ArDoc, XYZ point, bool dop, ref int error, Transform trLink, string nameView, double valueWall, double valueFloor, Document _doc)
        {
            IList<Element> views = new FilteredElementCollector(_doc).OfClass(typeof(View3D))
                    .WhereElementIsNotElementType().ToElements();

            // The view is looked up by exact name among the host document's non-template 3D views,
            // and the first match is used.
            View3D currentView = views.Where(x => x is View3D && !((View3D)x).IsTemplate
            && x.Name == nameView).Select(x => x as View3D).FirstOrDefault();

            // A missing view sets the error flag, which makes SearchRoom return null.
            if (currentView == null)
            {
                MessageBox.Show(TR.GT("На был выбран 3D вид!"));
                error = 1;
                return null;
            }

            ReferenceIntersector ri = null;
            if (dop)
            {
                // Excludes every host element of the searched element's category, so the ray does
                // not stop on the element itself or on other elements of the same kind.
                List<ElementId> elements = new FilteredElementCollector(_doc).OfCategory((BuiltInCategory)el.Category.Id.Value)
                    .WhereElementIsNotElementType().ToElementIds().ToList();
                List<Element> ListWal = new FilteredElementCollector(ArDoc).OfCategory(BuiltInCategory.OST_Walls)
                    .WhereElementIsNotElementType().ToElements().ToList();
                // A wall is excluded when its type's width parameter is below valueWall / 304.8,
                // with the parameter read in internal units. Walls whose type lacks the parameter
                // stay as blockers.
                List<ElementId> ListNotWorkWalls = ListWal.Where(x => x is Wall && ArDoc.GetElement(x.GetTypeId()) != null
                && ArDoc.GetElement(x.GetTypeId()).get_Parameter(BuiltInParameter.WALL_ATTR_WIDTH_PARAM) != null
                && ArDoc.GetElement(x.GetTypeId()).get_Parameter(BuiltInParameter.WALL_ATTR_WIDTH_PARAM).AsDouble()
                < valueWall / 304.8).Select(x => x.Id).ToList();
                List<Element> Doors = new FilteredElementCollector(ArDoc).OfCategory(BuiltInCategory.OST_Doors)
                    .WhereElementIsNotElementType().ToElements().ToList();
                // Doors are excluded only when their host is one of the excluded walls, so a door
                // in a thick wall still blocks the ray.
                List<ElementId> listDoors = Doors.Where(x => x is FamilyInstance && ((FamilyInstance)x).Host != null
                && ListNotWorkWalls.Contains(((FamilyInstance)x).Host.Id)).Select(x => x.Id).ToList();
                var Roofs = new FilteredElementCollector(ArDoc).OfCategory(BuiltInCategory.OST_Roofs)
                    .WhereElementIsNotElementType().ToElements().ToList();
                // Roofs, floors and ceilings are compared with valueFloor / 304.8 on their type's
                // default thickness parameter, in the same way walls are compared with valueWall.
                List<ElementId> listRoofs = Roofs.Where(x => x is RoofBase && ArDoc.GetElement(x.GetTypeId()) != null
                && ArDoc.GetElement(x.GetTypeId()).get_Parameter(BuiltInParameter.ROOF_ATTR_DEFAULT_THICKNESS_PARAM) != null
                && ArDoc.GetElement(x.GetTypeId()).get_Parameter(BuiltInParameter.ROOF_ATTR_DEFAULT_THICKNESS_PARAM).AsDouble()
                < valueFloor / 304.8).Select(x => x.Id).ToList();
                List<Element> Floors = new FilteredElementCollector(ArDoc).OfCategory(BuiltInCategory.OST_Floors)
                    .WhereElementIsNotElementType().ToElements().ToList();
                List<ElementId> listFloor = Floors.Where(x => x is Floor && ArDoc.GetElement(x.GetTypeId()) != null
                && ArDoc.GetElement(x.GetTypeId()).get_Parameter(BuiltInParameter.FLOOR_ATTR_DEFAULT_THICKNESS_PARAM) != null
                && ArDoc.GetElement(x.GetTypeId()).get_Parameter(BuiltInParameter.FLOOR_ATTR_DEFAULT_THICKNESS_PARAM).AsDouble()
                < valueFloor / 304.8).Select(x => x.Id).ToList();
                List<Element> Ceilings = new FilteredElementCollector(ArDoc).OfCategory(BuiltInCategory.OST_Ceilings)
                    .WhereElementIsNotElementType().ToElements().ToList();
                List<ElementId> listCeiling = Ceilings.Where(x => x is Ceiling && ArDoc.GetElement(x.GetTypeId()) != null
                && ArDoc.GetElement(x.GetTypeId()).get_Parameter(BuiltInParameter.CEILING_ATTR_DEFAULT_THICKNESS_PARAM) != null
                && ArDoc.GetElement(x.GetTypeId()).get_Parameter(BuiltInParameter.CEILING_ATTR_DEFAULT_THICKNESS_PARAM).AsDouble()
                < valueFloor / 304.8).Select(x => x.Id).ToList();
                var all = new List<ElementId>();
                all.AddRange(elements.ToArray());
                all.AddRange(ListNotWorkWalls.ToArray());
                all.AddRange(listDoors.ToArray());
                all.AddRange(listRoofs.ToArray());
                all.AddRange(listFloor.ToArray());
                all.AddRange(listCeiling.ToArray());
                // The collected ids are removed from the intersector's results. The wall, door and
                // slab ids come from ArDoc, while the ray is cast through the host document's view
                // with link references enabled.
                ExclusionFilter filter = new ExclusionFilter(all);
                ri = new ReferenceIntersector(filter, FindReferenceTarget.All, currentView);
            }
            else
            {
                // The second constructor argument inverts the filter, so everything except the
                // element's category can be hit.
                ElementCategoryFilter filter = new ElementCategoryFilter((BuiltInCategory)el.Category.Id.Value, true); // наш фильтр
                ri = new ReferenceIntersector(filter, FindReferenceTarget.All, currentView);
            }
            // Lets rays hit geometry inside linked models, which is where the bounding walls are
            // when ArDoc is a link.
            ri.FindReferencesInRevitLinks = true;
            List<InfoPointByRoom> listroom = new List<InfoPointByRoom>() { };
            // floor(1000 / 500) + 1 = 3 samples per axis, 27 in all, at offsets of −500, 0 and
            // +500 (each divided by 304.8) from point on every axis, because newPoint starts half
            // the span below point on X, Y and Z.
            double height = 500;
            double width = 1000;
            XYZ newPoint = point - new XYZ(width / 2 / 304.8, width / 2 / 304.8, width / 2 / 304.8);
            // The loop order k (Z), i (X), j (Y) fixes the candidate order. The lowest layer is
            // listed first and the first visible candidate wins, so lower rooms take precedence
            // when several are visible.
            for (int k = 0; k < Math.Floor(width / height) + 1; k++)
            {
                for (int i = 0; i < Math.Floor(width / height) + 1; i++)
                {
                    for (int j = 0; j < Math.Floor(width / height) + 1; j++)
                    {
                        XYZ pnIt = new XYZ(i * height / 304.8, j * height / 304.8, k * height / 304.8);
                        XYZ pnNew = newPoint + pnIt;
                        // Samples are taken in ArDoc coordinates. The centre sample equals point
                        // itself, which reaching this stage shows has no room, so it never becomes
                        // a candidate and never produces a zero-length line.
                        Room ro = ArDoc.GetRoomAtPoint(pnNew, phace);
                        if (ro != null)
                            listroom.Add(new InfoPointByRoom(ro, pnNew));
                    }
                }
            }

            // trLink maps host to link, so its inverse brings point and each sample back into host
            // coordinates, where the 3D view's geometry lives.
            if (trLink != null)
                point = trLink.Inverse.OfPoint(point);

            foreach (InfoPointByRoom k in listroom)
            {
                XYZ pointroom = k.point;
                if (trLink != null)
                    pointroom = trLink.Inverse.OfPoint(pointroom);

                Line line = Line.CreateBound(point, pointroom);
                XYZ lineDirecion = line.Direction.Normalize();
                // The ray starts a short distance (10 / 304.8) along the direction, away from the
                // exact origin. Proximity is measured from this shifted start but compared with
                // the full segment length.
                XYZ pointCentre = point + (lineDirecion * 10 / 304.8);
                ReferenceWithContext referenceWithContext = ri.FindNearest(pointCentre, lineDirecion);

                if (referenceWithContext != null)
                {
                    // A nearest hit farther away than the whole segment means nothing lies between
                    // the element and the sample point, so the sample's room is taken as the
                    // element's room. A ray with no hit at all is not accepted.
                    if (referenceWithContext.Proximity > line.Length)
                    {
                        return k.room;
                    }
                }
            }
            return room;
        }

        /// <summary>
        /// Space counterpart of SearchRoom with the same four stages in the same order, using space
        /// lookups; any stage that raises the error flag makes it return null.
        /// </summary>
        private static Space SearchSpace(XYZ point, Document ArDoc, Phase phace, Element el, ref int error, XYZ pointElement, Transform trLink, bool dop, string nameView, double valueFloor, double valueWall, Document _doc)
        {
            Space room = null;
            room = ArDoc.GetSpaceAtPoint(point, phace);

            if (room == null)
            {
                room = PoiskByGeometrySpace(room, point, phace, el, ArDoc, ref error, pointElement, trLink, nameView, valueFloor, _doc);
                if (error == 1)
                {
                    return null;
                }
            }

            if (room == null)
            {
                room = PoiskVnizSpace(room, point, phace, ArDoc, ref error, el, pointElement, nameView, valueFloor, _doc);
                if (error == 1)
                {
                    return null;
                }
            }

            if (room == null)
            {
                room = ShootAround(room, phace, el, ArDoc, point, dop, ref error, trLink, nameView, valueWall, valueFloor, _doc);
                if (error == 1)
                {
                    return null;
                }
            }
            return room;
        }

        /// <summary>
        /// Same downward stepping as PoiskVnizRoom, but it queries spaces; with a zero clearance no
        /// probe is made.
        /// </summary>
        private static Space PoiskVnizSpace(Space room, XYZ point, Phase phace, Document ArDoc, ref int error, Element el, XYZ pointElement, string nameView, double valueFloor, Document _doc)
        {
            double iteration = 1.6404199475065617;
            double heightElement = GetHeight(ref error, point, ArDoc, el, pointElement, nameView, valueFloor, _doc);

            while (iteration < heightElement)
            {
                if (room == null)
                {
                    XYZ point1 = new XYZ(point.X, point.Y, point.Z - iteration);
                    room = ArDoc.GetSpaceAtPoint(point1, phace);
                    iteration += 1.6404199475065617;
                }
                else
                    break;
            }
            return room;
        }

        /// <summary>
        /// Same edge-point collection as PoiskByGeometryRoom, but it looks up spaces and samples
        /// far more sparsely.
        /// </summary>
        private static Space PoiskByGeometrySpace(Space room, XYZ point, Phase phace, Element el, Document ArDoc, ref int error, XYZ pointElement, Transform trLink, string nameView, double valueFloor, Document _doc)
        {
            List<XYZ> listPoint = new List<XYZ>();

            if (el is FamilyInstance)
            {
                FamilyInstance fi = (FamilyInstance)el;
                Options opt = new Options();
                opt.IncludeNonVisibleObjects = true;
                opt.DetailLevel = ViewDetailLevel.Fine;

                var geomElmById = el.get_Geometry(opt);

                if (geomElmById != null)
                {
                    foreach (GeometryObject geomObj in geomElmById)
                    {
                        List<Solid> solidList = new List<Solid>();

                        if (geomObj is Solid)
                        {
                            var geomSolid = geomObj as Solid;
                            solidList.Add(geomSolid);
                        }

                        if (geomObj is GeometryInstance)
                        {
                            GeometryInstance geomInst = (GeometryInstance)geomObj;
                            GeometryElement geomElem = geomInst.GetInstanceGeometry();

                            foreach (GeometryObject geomObjs in geomElem)
                            {
                                if (geomObjs is Solid)
                                {
                                    listPoint.AddRange((((Solid)geomObjs).Edges)
                                        .Cast<Edge>().Select(x => x.AsCurve().GetEndPoint(0)).ToList().ToArray());

                                    listPoint.AddRange((((Solid)geomObjs).Edges)
                                    .Cast<Edge>().Select(x => x.AsCurve().GetEndPoint(1)).ToList().ToArray());
                                }
                            }
                        }
                    }
                }
            }
            // Only every fiftieth point is probed: of 120 points, indices 0, 50 and 100; an
            // element with 50 points or fewer gets a single probe at index 0.
            for (int i = 0; i < listPoint.Count; i += 50)
            {
                var pointEl = listPoint[i];
                var pointEl1 = listPoint[i];
                if (trLink != null)
                    pointEl1 = trLink.OfPoint(pointEl1);
                room = ArDoc.GetSpaceAtPoint(pointEl1, phace);
                if (room != null)
                    break;
                room = PoiskVnizSpace(room, pointEl1, phace, ArDoc, ref error, el, pointEl, nameView, valueFloor, _doc);
                if (room != null || error == 1)
                    break;
            }
            return room;
        }

        /// <summary>
        /// Space version of ShootAroundRoom with identical exclusions, grid and sight test; it
        /// returns the first visible sampled space, or the space argument unchanged.
        /// </summary>
        private static Space ShootAround(Space room, Phase phace, Element el, Document ArDoc, XYZ point, bool dop, ref int error, Transform trLink, string nameView, double valueWall, double valueFloor, Document _doc)
        {
            IList<Element> views = new FilteredElementCollector(_doc).OfClass(typeof(View3D))
                    .WhereElementIsNotElementType().ToElements();

            View3D currentView = views.Where(x => x is View3D && !((View3D)x).IsTemplate
            && x.Name == nameView).Select(x => x as View3D).FirstOrDefault();

            if (currentView == null)
            {
                MessageBox.Show(TR.GT("На был выбран 3D вид!"));
                error = 1;
                return null;
            }

            ReferenceIntersector ri = null;
            if (dop)
            {
                List<ElementId> elements = new FilteredElementCollector(_doc).OfCategory((BuiltInCategory)el.Category.Id.Value)
                    .WhereElementIsNotElementType().ToElementIds().ToList();
                List<Element> ListWal = new FilteredElementCollector(ArDoc).OfCategory(BuiltInCategory.OST_Walls)
                    .WhereElementIsNotElementType().ToElements().ToList();
                List<ElementId> ListNotWorkWalls = ListWal.Where(x => x is Wall && ArDoc.GetElement(x.GetTypeId()) != null
                && ArDoc.GetElement(x.GetTypeId()).get_Parameter(BuiltInParameter.WALL_ATTR_WIDTH_PARAM) != null
                && ArDoc.GetElement(x.GetTypeId()).get_Parameter(BuiltInParameter.WALL_ATTR_WIDTH_PARAM).AsDouble()
                < valueWall / 304.8).Select(x => x.Id).ToList();
                List<Element> Doors = new FilteredElementCollector(ArDoc).OfCategory(BuiltInCategory.OST_Doors)
                    .WhereElementIsNotElementType().ToElements().ToList();
                List<ElementId> listDoors = Doors.Where(x => x is FamilyInstance && ((FamilyInstance)x).Host != null
                && ListNotWorkWalls.Contains(((FamilyInstance)x).Host.Id)).Select(x => x.Id).ToList();
                var Roofs = new FilteredElementCollector(ArDoc).OfCategory(BuiltInCategory.OST_Roofs)
                    .WhereElementIsNotElementType().ToElements().ToList();
                List<ElementId> listRoofs = Roofs.Where(x => x is RoofBase && ArDoc.GetElement(x.GetTypeId()) != null
                && ArDoc.GetElement(x.GetTypeId()).get_Parameter(BuiltInParameter.ROOF_ATTR_DEFAULT_THICKNESS_PARAM) != null
                && ArDoc.GetElement(x.GetTypeId()).get_Parameter(BuiltInParameter.ROOF_ATTR_DEFAULT_THICKNESS_PARAM).AsDouble()
                < valueFloor / 304.8).Select(x => x.Id).ToList();
                List<Element> Floors = new FilteredElementCollector(ArDoc).OfCategory(BuiltInCategory.OST_Floors)
                    .WhereElementIsNotElementType().ToElements().ToList();
                List<ElementId> listFloor = Floors.Where(x => x is Floor && ArDoc.GetElement(x.GetTypeId()) != null
                && ArDoc.GetElement(x.GetTypeId()).get_Parameter(BuiltInParameter.FLOOR_ATTR_DEFAULT_THICKNESS_PARAM) != null
                && ArDoc.GetElement(x.GetTypeId()).get_Parameter(BuiltInParameter.FLOOR_ATTR_DEFAULT_THICKNESS_PARAM).AsDouble()
                < valueFloor / 304.8).Select(x => x.Id).ToList();
                List<Element> Ceilings = new FilteredElementCollector(ArDoc).OfCategory(BuiltInCategory.OST_Ceilings)
                    .WhereElementIsNotElementType().ToElements().ToList();
                List<ElementId> listCeiling = Ceilings.Where(x => x is Ceiling && ArDoc.GetElement(x.GetTypeId()) != null
                && ArDoc.GetElement(x.GetTypeId()).get_Parameter(BuiltInParameter.CEILING_ATTR_DEFAULT_THICKNESS_PARAM) != null
                && ArDoc.GetElement(x.GetTypeId()).get_Parameter(BuiltInParameter.CEILING_ATTR_DEFAULT_THICKNESS_PARAM).AsDouble()
                < valueFloor / 304.8).Select(x => x.Id).ToList();
                var all = new List<ElementId>();
                all.AddRange(elements.ToArray());
                all.AddRange(ListNotWorkWalls.ToArray());
                all.AddRange(listDoors.ToArray());
                all.AddRange(listRoofs.ToArray());
                all.AddRange(listFloor.ToArray());
                all.AddRange(listCeiling.ToArray());
                ExclusionFilter filter = new ExclusionFilter(all);
                ri = new ReferenceIntersector(filter, FindReferenceTarget.All, currentView);
            }
            else
            {
                ElementCategoryFilter filter = new ElementCategoryFilter((BuiltInCategory)el.Category.Id.Value, true); // наш фильтр
                ri = new ReferenceIntersector(filter, FindReferenceTarget.All, currentView);
            }
            ri.FindReferencesInRevitLinks = true;
            List<InfoPointBySpace> listroom = new List<InfoPointBySpace>() { };
            double height = 500;
            double width = 1000;
            XYZ newPoint = point - new XYZ(width / 2 / 304.8, width / 2 / 304.8, width / 2 / 304.8);
            for (int k = 0; k < Math.Floor(width / height) + 1; k++)
            {
                for (int i = 0; i < Math.Floor(width / height) + 1; i++)
                {
                    for (int j = 0; j < Math.Floor(width / height) + 1; j++)
                    {
                        XYZ pnIt = new XYZ(i * height / 304.8, j * height / 304.8, k * height / 304.8);
                        XYZ pnNew = newPoint + pnIt;
                        Space ro = ArDoc.GetSpaceAtPoint(pnNew, phace);
                        if (ro != null)
                            listroom.Add(new InfoPointBySpace(ro, pnNew));
                    }
                }
            }

            if (trLink != null)
                point = trLink.Inverse.OfPoint(point);

            foreach (InfoPointBySpace k in listroom)
            {
                XYZ pointroom = k.point;
                if (trLink != null)
                    pointroom = trLink.Inverse.OfPoint(pointroom);

                Line line = Line.CreateBound(point, pointroom);
                XYZ lineDirecion = line.Direction.Normalize();
                XYZ pointCentre = point + (lineDirecion * 10 / 304.8);
                ReferenceWithContext referenceWithContext = ri.FindNearest(pointCentre, lineDirecion);

                if (referenceWithContext != null)
                {
                    if (referenceWithContext.Proximity > line.Length)
                    {
                        return k.Space;
                    }
                }
            }
            return room;
        }

        /// <summary>
        /// Builds the text from the grid rows and writes it to the element's parameter named
        /// nameParam. Each row whose second cell is filled contributes a prefix (cell 0), the value
        /// of the named parameter on the room or space (cell 1) and a suffix (cell 2), plus a line
        /// break when cell 3 holds True. Example: rows ("No. ", "Number", "", True) and ("",
        /// "Name", "", null), with Number 101 and Name Hall, give "No. 101\nHall".
        /// </summary>
        private static void FillParameter(Element el, Element space, ref int error, DataGridView dgv2, string nameParam)
        {
            string text = "";
            for (int i = 0; i < dgv2.Rows.Count; i++)
            {
                string chekText2 = "";
                // A row with an empty second cell, such as the grid's new-row line, contributes
                // nothing.
                if (dgv2.Rows[i].Cells[1].Value != null)
                {
                    string start2 = "";
                    if (dgv2.Rows[i].Cells[0].Value != null)
                        start2 = dgv2.Rows[i].Cells[0].Value.ToString();
                    string property2 = dgv2.Rows[i].Cells[1].Value.ToString();
                    string end2 = "";
                    if (dgv2.Rows[i].Cells[2].Value != null)
                        end2 = dgv2.Rows[i].Cells[2].Value.ToString();
                    var probel2 = dgv2.Rows[i].Cells[3].Value;
                    string enter2 = "";
                    if (probel2 != null)
                    {
                        // Checkbox cells hold a bool whose ToString is "True", so the test
                        // compares text.
                        if (probel2.ToString() == "True")
                            enter2 = "\n";
                    }

                    // Several parameters can share a name, and only the first is read. AsString
                    // yields null for non-text parameters, and concatenation treats null as empty,
                    // so numeric values add nothing to the text.
                    IList<Parameter> ILP = space.GetParameters(property2);
                    string newSymbol02 = "";
                    if (ILP.Count > 0)
                        newSymbol02 = space.GetParameters(property2).FirstOrDefault().AsString();
                    else
                    {
                        // A missing source parameter stops work on this element before anything is
                        // written, and error tells WriteNumberRoom to end the pass.
                        MessageBox.Show(TR.GT("У пространства/помещения нет параметра") + property2);
                        error = 1;
                        return;
                    }

                    chekText2 = start2 + newSymbol02 + end2 + enter2;
                    text += chekText2;
                }
            }
            // The target name is checked only after the text is built, so a missing source
            // parameter is reported first.
            if (string.IsNullOrEmpty(nameParam))
            {
                MessageBox.Show(TR.GT("Не введен параметр для заполнения"));
                error = 1;
            }
            else
            {
                IList<Parameter> ILP1 = el.GetParameters(nameParam);
                if (ILP1.Count > 0)
                {
                    Parameter parameterFamilyFI = el.GetParameters(nameParam).FirstOrDefault();
                    // A read-only target is skipped without setting error, so the element keeps
                    // its old value.
                    if (parameterFamilyFI != null && !parameterFamilyFI.IsReadOnly)
                        parameterFamilyFI.Set(text);
                }
                else
                {
                    MessageBox.Show(TR.GT("У элемента") + Convert.ToString(el.Id) + TR.GT(" нет параметра ") + nameParam);
                    error = 1;
                    return;
                }
            }
        }

        /// <summary>
        /// Measures the clear distance straight down from the element's host-coordinate location in
        /// the named 3D view; the downward searches use it as their depth limit. The ray ignores
        /// every host element of the element's category, and floors, ceilings and roofs thinner
        /// than valueFloor / 304.8, so it stops on the first thicker slab or other geometry. When
        /// nothing is hit, the fixed value 3000 is returned, which allows about 1828 downward
        /// steps.
        /// </summary>
        private static double GetHeight(ref int error, XYZ point, Document ArDoc, Element el, XYZ pointElement, string nameView, double valueFloor, Document _doc)
        {
            IList<Element> views = new FilteredElementCollector(_doc).OfClass(typeof(View3D))
            .WhereElementIsNotElementType().ToElements();

            View3D currentView = views.Where(x => x is View3D && !((View3D)x).IsTemplate
            && x.Name == nameView).Select(x => x as View3D).FirstOrDefault();

            // Without the view the error flag is set and a zero height is returned, so no
            // downward step is tried.
            if (currentView == null)
            {
                MessageBox.Show(TR.GT("На был выбран 3D вид!"));
                error = 1;
                return 0;
            }

            ReferenceIntersector ri = null;
            // Unlike the sight-line search, walls and doors are not excluded here, because a
            // vertical ray only needs to pass thin horizontal layers.
            List<ElementId> elements = new FilteredElementCollector(_doc).OfCategory((BuiltInCategory)el.Category.Id.Value)
                .WhereElementIsNotElementType().ToElementIds().ToList();
            List<Element> Floors = new FilteredElementCollector(ArDoc).OfCategory(BuiltInCategory.OST_Floors)
                .WhereElementIsNotElementType().ToElements().ToList();
            List<ElementId> listFloor = Floors.Where(x => x is Floor && ArDoc.GetElement(x.GetTypeId()) != null
            && ArDoc.GetElement(x.GetTypeId()).get_Parameter(BuiltInParameter.FLOOR_ATTR_DEFAULT_THICKNESS_PARAM) != null
            && ArDoc.GetElement(x.GetTypeId()).get_Parameter(BuiltInParameter.FLOOR_ATTR_DEFAULT_THICKNESS_PARAM).AsDouble()
            < valueFloor / 304.8).Select(x => x.Id).ToList();
            List<Element> Ceilings = new FilteredElementCollector(ArDoc).OfCategory(BuiltInCategory.OST_Ceilings)
                .WhereElementIsNotElementType().ToElements().ToList();
            List<ElementId> listCeiling = Ceilings.Where(x => x is Ceiling && ArDoc.GetElement(x.GetTypeId()) != null
            && ArDoc.GetElement(x.GetTypeId()).get_Parameter(BuiltInParameter.CEILING_ATTR_DEFAULT_THICKNESS_PARAM) != null
            && ArDoc.GetElement(x.GetTypeId()).get_Parameter(BuiltInParameter.CEILING_ATTR_DEFAULT_THICKNESS_PARAM).AsDouble()
            < valueFloor / 304.8).Select(x => x.Id).ToList();
            List<Element> Roofs = new FilteredElementCollector(ArDoc).OfCategory(BuiltInCategory.OST_Roofs)
                .WhereElementIsNotElementType().ToElements().ToList();
            List<ElementId> listRoofs = Roofs.Where(x => x is RoofBase && ArDoc.GetElement(x.GetTypeId()) != null
            && ArDoc.GetElement(x.GetTypeId()).get_Parameter(BuiltInParameter.ROOF_ATTR_DEFAULT_THICKNESS_PARAM) != null
            && ArDoc.GetElement(x.GetTypeId()).get_Parameter(BuiltInParameter.ROOF_ATTR_DEFAULT_THICKNESS_PARAM).AsDouble()
            < valueFloor / 304.8).Select(x => x.Id).ToList();
            var all = new List<ElementId>();
            all.AddRange(elements.ToArray());
            all.AddRange(listFloor.ToArray());
            all.AddRange(listCeiling.ToArray());
            all.AddRange(listRoofs.ToArray());

            ExclusionFilter filter = new ExclusionFilter(all);
            ri = new ReferenceIntersector(filter, FindReferenceTarget.All, currentView);
            ri.FindReferencesInRevitLinks = true;
            // Direction (0,0,-1) points straight down, and Proximity is measured from
            // pointElement.
            ReferenceWithContext referenceWithContext = ri.FindNearest(pointElement, new XYZ(0, 0, -1));

            if (referenceWithContext != null)
            {
                double result = referenceWithContext.Proximity;
                return result;
            }
            else
                return 3000;
        }
    }
}
