/*
 * Builds box-shaped Revit solids around hole family instances and stores or reads, on a family
 * instance, a text list of element id and story pairs kept in extensible storage. HoleInfoForUnion
 * turns a HoleInfoClass, whose sizes are in millimetres, into solids in Revit feet by dividing by
 * 304.8. For vertical holes it also builds a wider solid using the offsets from
 * SettingForUnionHole. SchemaForUnion joins the id and story pairs with "$$$" and "%%%" when
 * writing, and GetOldUnionInfo splits them on the same separators when reading back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Windows;
using Autodesk.Revit.UI;
using System.Windows.Forms;
using GARDELIX;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB.Structure;
using System.Security.Principal;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace TorteVan
{
    /// <summary>
    /// Pairs one hole with its box solid, plus an enlarged box for vertical holes.
    /// </summary>
    public class HoleInfoForUnion
    {
        public HoleInfoClass holeInfoClass { get; set; }
        public Solid solid { get; set; }
        /// <summary>
        /// Set only for vertical holes; for horizontal holes it stays null.
        /// </summary>
        public Solid solidOut { get; set; }
        /// <summary>
        /// If the location is neither vert nor gor, or the form is neither rect nor round, both
        /// solids stay null.
        /// </summary>
        public HoleInfoForUnion(HoleInfoClass holeInfoClass, SettingForUnionHole settingForUnionHole)
        {
            this.holeInfoClass = holeInfoClass;
            if (holeInfoClass.typeHoleLoc == typeHoleLocation.vert)
            {
                if (holeInfoClass.typeHoleForm == typeHoleByForm.rect)
                {
                    // The box base is raised by S. For example, S = 300 mm gives 300/304.8 ≈ 0.984
                    // ft above the hole point.
                    XYZ newPointH = holeInfoClass.point + new XYZ(0, 0, holeInfoClass.S / 304.8);
                    this.solid = CreateBoxSolidBottomCenter(newPointH, holeInfoClass.hole.FacingOrientation, holeInfoClass.a / 304.8, holeInfoClass.k / 304.8, holeInfoClass.h / 304.8);
                    // unionY widens the width and unionX widens the thickness. Both are already in
                    // feet, so they are not divided again. Height is unchanged; with the default
                    // 50 mm, a 200 mm width becomes 250 mm.
                    this.solidOut = CreateBoxSolidBottomCenter(newPointH, holeInfoClass.hole.FacingOrientation, holeInfoClass.a / 304.8 + settingForUnionHole.unionY, holeInfoClass.k / 304.8 + settingForUnionHole.unionX, holeInfoClass.h / 304.8);
                }
                if (holeInfoClass.typeHoleForm == typeHoleByForm.round)
                {
                    // The base sits a radius below S. For example, S = 1000 mm and d = 200 mm put
                    // the bottom at 900 mm, so the box is centred vertically on S.
                    XYZ newPointH = holeInfoClass.point + new XYZ(0, 0, holeInfoClass.S / 304.8 - holeInfoClass.d / 2 / 304.8);
                    // A round hole becomes a d-by-d box with thickness k, so the box encloses the
                    // circle.
                    this.solid = CreateBoxSolidBottomCenter(newPointH, holeInfoClass.hole.FacingOrientation, holeInfoClass.d / 304.8, holeInfoClass.k / 304.8, holeInfoClass.d / 304.8);
                    this.solidOut = CreateBoxSolidBottomCenter(newPointH, holeInfoClass.hole.FacingOrientation, holeInfoClass.d / 304.8 + settingForUnionHole.unionY, holeInfoClass.k / 304.8 + settingForUnionHole.unionX, holeInfoClass.d / 304.8);
                }
            }
            if (holeInfoClass.typeHoleLoc == typeHoleLocation.gor)
            {
                if (holeInfoClass.typeHoleForm == typeHoleByForm.rect)
                {
                    // A horizontal box starts k below the point and, with height k, ends at the
                    // point itself.
                    XYZ newPointH = holeInfoClass.point + new XYZ(0, 0, -(holeInfoClass.k / 304.8));
                    this.solid = CreateBoxSolidBottomCenter(newPointH, holeInfoClass.hole.FacingOrientation, holeInfoClass.a / 304.8, holeInfoClass.h / 304.8, holeInfoClass.k / 304.8);
                }
                if (holeInfoClass.typeHoleForm == typeHoleByForm.round)
                {
                    XYZ newPointH = holeInfoClass.point + new XYZ(0, 0, -(holeInfoClass.k / 304.8));
                    this.solid = CreateBoxSolidBottomCenter(newPointH, holeInfoClass.hole.FacingOrientation, holeInfoClass.d / 304.8, holeInfoClass.d / 304.8, holeInfoClass.k / 304.8);
                }
            }
        }
        /// <summary>
        /// Extrudes a width-by-thickness rectangle, centred on bottomCenter, upward along world Z.
        /// Thickness runs along facingDir and width runs across it.
        /// </summary>
        public static Solid CreateBoxSolidBottomCenter(XYZ bottomCenter, XYZ facingDir, double width, double thickness, double height)
        {
            // A zero height becomes 0.5/3.048 ≈ 0.164 ft (50 mm) before validation, so it does not
            // throw. Negative heights still throw.
            if (height == 0) height = 0.5/3.048;
            // ----- Validate ----- //
            if (bottomCenter == null)
                throw new ArgumentNullException(nameof(bottomCenter));
            if (facingDir == null)
                throw new ArgumentNullException(nameof(facingDir));
            if (width <= 0 || thickness <= 0 || height <= 0)
                throw new ArgumentException("Размеры BoxSolid должны быть положительными.");

            // ----- Локальные оси ----- //
            XYZ normal = facingDir.Normalize();           // нормаль к плоскости facingDir
            if (normal.IsZeroLength())
                throw new ArgumentException("Нормаль слишком мала.", nameof(facingDir));

            XYZ tmpUp = XYZ.BasisZ;                        // вспомогательная «вверх» = Z
            // A vertical facing would make the cross product with Z zero length, so X is used as
            // the helper axis instead.
            if (Math.Abs(normal.DotProduct(tmpUp)) > 0.999999)
                tmpUp = XYZ.BasisX;                        // если facingDir почти вертикален, возьмём X

            // For a facing of (0,1,0), Z × Y gives (-1,0,0), so width runs along negative X.
            XYZ right = tmpUp.CrossProduct(normal).Normalize();  // вправо вдоль ширины
            XYZ up = XYZ.BasisZ;                                   // «вверх» всегда мировой Z

            double halfT = thickness / 2.0;
            double halfW = width / 2.0;

            // ----- Четыре вершины низа ----- //
            XYZ p0 = bottomCenter - normal * halfT - right * halfW;
            // The corners are listed in order around the rectangle, so the four lines join end to
            // end into a closed loop.
            XYZ p1 = bottomCenter + normal * halfT - right * halfW;
            XYZ p2 = bottomCenter + normal * halfT + right * halfW;
            XYZ p3 = bottomCenter - normal * halfT + right * halfW;

            // ----- Контур дна ----- //
            CurveLoop profile = new CurveLoop();
            profile.Append(Line.CreateBound(p0, p1));
            profile.Append(Line.CreateBound(p1, p2));
            profile.Append(Line.CreateBound(p2, p3));
            profile.Append(Line.CreateBound(p3, p0));

            // ----- Extrusion ----- //  
            List<CurveLoop> loops = new List<CurveLoop> { profile };
            return GeometryCreationUtilities.CreateExtrusionGeometry(loops, up, height);
        }
        /// <summary>
        /// Places a model line on a sketch plane through the line's two tessellated end points and
        /// the origin. It changes the document, so Revit requires an open transaction.
        /// </summary>
        public static ModelLine DrawLine(Document _doc, Line l)
        {
            Autodesk.Revit.DB.Plane plane = Autodesk.Revit.DB.Plane.CreateByThreePoints(l.Tessellate()[0], l.Tessellate()[1], new XYZ(0, 0, 0));
            SketchPlane sketch = SketchPlane.Create(_doc, plane);
            var curve = _doc.Create.NewModelCurve(l, sketch) as ModelLine;
            return curve;
        }
    }
    /// <summary>
    /// Offsets are held in feet, converted from the millimetre values in the config.
    /// </summary>
    public class SettingForUnionHole
    {
        public double unionX { get; set; }
        public double unionY { get; set; }
        public bool union { get; set; }
        public SettingForUnionHole()
        {
            Config config = new Config("");
            string unionXStr = config.Read("FrmSettingsUnionX", "10");
            // If parsing fails, unionXD is 0 and the offset becomes 0. The default "10" gives
            // 10/304.8 ≈ 0.0328 ft.
            double.TryParse(unionXStr, out double unionXD);
            this.unionX = unionXD / 304.8;
            string unionYStr = config.Read("FrmSettingsUnionY", "50");
            double.TryParse(unionYStr, out double unionYD);
            this.unionY = unionYD / 304.8;
            // Only the exact string "Да" turns union on; any other value turns it off.
            string chb = config.Read("FrmSettingsUnionchbxUnionHoles", "Да");
            if (chb == "Да") union = true;
            else union = false;
        }
        /// <summary>
        /// Values are stored as given with no unit conversion, so callers pass feet.
        /// </summary>
        public SettingForUnionHole(double unionX, double unionY, bool union)
        {
            this.unionX = unionX;
            this.unionY = unionY;
            this.union = union;
        }
    }

    public static class SchemaForUnion
    {
        /// <summary>
        /// Each call builds a new schema with a fresh GUID under the same name, holding one string
        /// field. For ids 123 and 456 on stories L1 and L2, it writes "123$$$L1%%%456$$$L2". An
        /// empty list writes an empty string.
        /// </summary>
        public static Schema CreateSchemaForUnion(FamilyInstance fi, List<HoleInfoForUnion> ListForUnion)
        {
            var guid = Guid.NewGuid();
            var schemaBuilder = new SchemaBuilder(guid);                                              // создание SchemaBuilder с уникальным Guid   
            schemaBuilder.SetReadAccessLevel(AccessLevel.Public);                                     // установка уровня доступа для чтения - общий
            FieldBuilder fieldBuilder = schemaBuilder.AddSimpleField(HoleConstants.holeESStory, typeof(string));
            schemaBuilder.SetSchemaName(HoleConstants.holeESnameUnion);                               // установка имени схемы
            var schema = schemaBuilder.Finish();                                                      // создание схемы
            Entity entityForUnion = new Entity(schema);
            string allForUnion = "";
            foreach (HoleInfoForUnion one in ListForUnion)
            {
                string elIdStr = one.holeInfoClass.elId.ToString();
                string story = one.holeInfoClass.story;
                string all = elIdStr + "$$$" + story;
                if (string.IsNullOrEmpty(allForUnion)) allForUnion = all;
                else allForUnion += "%%%" + all;
            }
            Field field = schema.GetField(HoleConstants.holeESStory);
            entityForUnion.Set<string>(field, allForUnion);
            // Attaching the entity changes the element, so this needs an open transaction. The
            // created schema is returned to the caller.
            fi.SetEntity(entityForUnion);
            return schema;
        }

        /// <summary>
        /// Reads back the pairs written by CreateSchemaForUnion. It uses only the first schema on
        /// the element whose name matches and returns as soon as that one is read. With no matching
        /// schema, the list is empty.
        /// </summary>
        public static List<InfoOldUnionHole> GetOldUnionInfo(Element hole)
        {
            List<InfoOldUnionHole> allForUnion = new List<InfoOldUnionHole>();
            IList<Guid> guids = hole.GetEntitySchemaGuids();                                  // проверка наличия на элементе существующей схемы
            Schema existSchema = null;
            if (guids.Count != 0)
            {
                // Существует такая схема!!!
                for (int i = 0; i < guids.Count; i++)                                         // проход по всем гуидам схем
                {
                    Schema schemaForRead = Schema.Lookup(guids[i]);                           // проверяем схему, если нашли нужную, то работаем с ней
                    if (schemaForRead.SchemaName == HoleConstants.holeESnameUnion)
                    {
                        existSchema = Schema.Lookup(guids[i]);
                        Entity entityForRead = hole.GetEntity(existSchema);                   // получаем сущность из элемента
                        Field fi = existSchema.GetField(HoleConstants.holeESStory);           // получаем поле (которое создали ранее) из найденной схемы
                        string holeInfoStr = entityForRead.Get<string>(fi);
                        string[] holeInfoStrs = holeInfoStr.Split(new[] { "%%%" }, StringSplitOptions.None);
                        foreach (string holeInfoStrOne in holeInfoStrs)
                        {
                            // An empty stored string splits into one empty piece, which is skipped
                            // here.
                            if (string.IsNullOrEmpty(holeInfoStrOne))
                            {
                                continue;
                            }
                            string[] holeInfoStrOnes = holeInfoStrOne.Split(new[] { "$$$" }, StringSplitOptions.None);
                            // A piece needs both an id and a story; pieces without "$$$" are
                            // dropped, and any extra parts beyond the second are ignored.
                            if (holeInfoStrOnes.Length>1)
                            {
                                string id = holeInfoStrOnes[0];
                                string story = holeInfoStrOnes[1];
                                InfoOldUnionHole infoOldUnionHole = new InfoOldUnionHole(id, story);
                                allForUnion.Add(infoOldUnionHole);
                            }
                        }
                        return allForUnion;
                    }
                }
            }
            return allForUnion;
        }
    }
    /// <summary>
    /// Holds the id as the stored text; it is not parsed into an ElementId.
    /// </summary>
    public class InfoOldUnionHole
    {
        public string id { get; set; }
        public string story { get; set; }
        public InfoOldUnionHole(string id, string story)
        {
            this.id = id;
            this.story = story;
        }
    }
}
