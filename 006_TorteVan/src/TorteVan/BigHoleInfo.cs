/*
 * Builds a padded box solid around each Revit hole so that nearby holes can be tested for overlap,
 * and pairs two such holes with the level of the first. BigHoleInfo reads the hole's sizes and
 * location type from HoleInfoClass and enlarges them by the per-axis margins in
 * SettingsForIntersectHoles. Sizes are in millimetres and are divided by 304.8 to get feet,
 * Revit's internal length unit. The resulting bigSolid is what HelperCheckIntersectHoles
 * intersects.
 */
using Autodesk.Revit.DB;
using TorteVan;

namespace TorteVan
{
    public class IntersectHolesInfo
    {
        public BigHoleInfo hole1 { get; set; }
        public BigHoleInfo hole2 { get; set; }

        public string level { get; set; }
        /// <summary>
        /// The level name is read from hole1's HoleInfoClass only, so hole1 must carry a non-null
        /// level.
        /// </summary>
        public IntersectHolesInfo(BigHoleInfo hole1, BigHoleInfo hole2)
        {
            this.hole1 = hole1;
            this.hole2 = hole2;
            this.level = hole1.holeInfoClass.level.Name;
        }
    }
    public class BigHoleInfo
    {
        public HoleInfoClass holeInfoClass { get; set; }
        public Solid bigSolid { get; set; }
        public ElementId elId { get; set; }
        /// <summary>
        /// If the hole's location or form matches none of the four branches, bigSolid stays null.
        /// </summary>
        public BigHoleInfo(HoleInfoClass holeInfoClass, SettingsForIntersectHoles settingsForIntersectHoles)
        {
            this.holeInfoClass = holeInfoClass;
            elId = holeInfoClass.elId;

            if (holeInfoClass.typeHoleLoc == typeHoleLocation.vert)
            {
                if (holeInfoClass.typeHoleForm == typeHoleByForm.rect)
                {
                    // Lifts the insertion point by S and lowers it by half the vertZ margin. For
                    // example, S = 300 mm and vertZ = 100 mm give an offset of (300 − 50) / 304.8
                    // ≈ 0.82 ft.
                    XYZ bigSolidPosition = holeInfoClass.point + new XYZ(0, 0, holeInfoClass.S / 304.8 - settingsForIntersectHoles.vertZ / 304.8 / 2);
                    this.bigSolid = HoleInfoForUnion.CreateBoxSolidBottomCenter(bigSolidPosition, holeInfoClass.hole.FacingOrientation, holeInfoClass.a / 304.8 + settingsForIntersectHoles.vertX / 304.8, holeInfoClass.k / 304.8 + settingsForIntersectHoles.vertY / 304.8, holeInfoClass.h / 304.8 + settingsForIntersectHoles.vertZ / 304.8);
                }
                if (holeInfoClass.typeHoleForm == typeHoleByForm.round)
                {
                    // Dividing d by 609.6 (2 × 304.8) takes half the diameter in feet, so the
                    // point also drops by the radius.
                    XYZ bigSolidPosition = holeInfoClass.point + new XYZ(0, 0, holeInfoClass.S / 304.8 - holeInfoClass.d / 609.6 - settingsForIntersectHoles.vertZ / 304.8 / 2);
                    // A round hole is boxed as a square of side d, with the margins added to each
                    // axis.
                    this.bigSolid = HoleInfoForUnion.CreateBoxSolidBottomCenter(bigSolidPosition, holeInfoClass.hole.FacingOrientation, holeInfoClass.d / 304.8 + settingsForIntersectHoles.vertX / 304.8, holeInfoClass.k / 304.8 + settingsForIntersectHoles.vertY / 304.8, holeInfoClass.d / 304.8 + settingsForIntersectHoles.vertZ / 304.8);
                }
            }

            if (holeInfoClass.typeHoleLoc == typeHoleLocation.gor)
            {
                if (holeInfoClass.typeHoleForm == typeHoleByForm.rect)
                {
                    // Horizontal holes are lowered by their full k depth plus half the gorZ
                    // margin, whatever the form.
                    var bigSolidPosition = holeInfoClass.point + new XYZ(0, 0, -holeInfoClass.k / 304.8 - settingsForIntersectHoles.gorZ / 304.8 / 2);
                    this.bigSolid = HoleInfoForUnion.CreateBoxSolidBottomCenter(bigSolidPosition, holeInfoClass.hole.FacingOrientation, holeInfoClass.a / 304.8 + settingsForIntersectHoles.gorX / 304.8, holeInfoClass.h / 304.8 + settingsForIntersectHoles.gorY / 304.8, holeInfoClass.k / 304.8 + settingsForIntersectHoles.gorZ / 304.8);
                }
                if (holeInfoClass.typeHoleForm == typeHoleByForm.round)
                {
                    var bigSolidPosition = holeInfoClass.point + new XYZ(0, 0, -holeInfoClass.k / 304.8 - settingsForIntersectHoles.gorZ / 304.8 / 2);
                    // Here k gives the box's height, while for vertical holes it gives the second
                    // plan dimension.
                    this.bigSolid = HoleInfoForUnion.CreateBoxSolidBottomCenter(bigSolidPosition, holeInfoClass.hole.FacingOrientation, holeInfoClass.d / 304.8 + settingsForIntersectHoles.gorX / 304.8, holeInfoClass.d / 304.8 + settingsForIntersectHoles.gorY / 304.8, holeInfoClass.k / 304.8 + settingsForIntersectHoles.gorZ / 304.8);
                }


            }
        }
    }
}
