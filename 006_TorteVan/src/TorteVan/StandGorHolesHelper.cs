using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace TorteVan
{
    public static class StandGorHolesHelper
    {
        public static FamilyInstance StandGorHole(Document doc, bool rectHole, XYZ Pointvstavki, FamilySymbol PryamougHole1, FamilySymbol KrugloeHole1, Level Levelfloor, double Shirina, double Vysota, double Diametr, double okruglenie, string markarazdela, bool takeRazmerFromduct, double ugolPovorota, double xTr, bool autoAdaptToFloors)
        {
            // This value stays 0 unless the floor stack is found, so the slab-thickness parameters
            // are then set to 0.
            double podstavnoyZnach = 0;
            
            // Автоподстройка под перекрытия
            if (autoAdaptToFloors)
            {
                // Any failure in the auto-detect block leaves Pointvstavki and podstavnoyZnach
                // unchanged. This includes an active view that is not a plan, because the cast
                // then yields null.
                try
                {
                    // Определяем текущий видимый уровень в диапазоне вида
                    var activeView = doc.ActiveView as ViewPlan;
                    var viewRange = activeView.GetViewRange();
                    // Для плана используем уровень верхней границы диапазона вида
                    var levelId = viewRange.GetLevelId(PlanViewPlane.TopClipPlane);
                    // If the top clip plane has no associated level, the view's own level is used
                    // instead.
                    if (levelId == ElementId.InvalidElementId) levelId = activeView.GenLevel?.Id ?? ElementId.InvalidElementId;
                    Level targetLevel = activeView.Document.GetElement(levelId) as Level;
                    
                    if (targetLevel != null)
                    {
                    // Проверяем перекрытия в точке вставки
                    var ini = new GARDELIX.Config(""); // Используем текущий конфиг
                    string dopuskStr = ini.Read("FrmSettingstbxDopuskForAutoDetectFloors", "10");
                    // If parsing fails, maxGapMm becomes 0, so only slabs that touch exactly are
                    // stacked.
                    double.TryParse(dopuskStr, out double maxGapMm);
                    
                        // Высота уровня, по которой считаем отметки (целевой уровень)
                        double levelElevationFt = 0.0;
                        // 🔹 Используем смещение верхней границы диапазона вида
                        double rangeOffsetFt = viewRange.GetOffset(PlanViewPlane.TopClipPlane);
                        // Используем отметку целевого уровня + смещение верхней границы диапазона вида
                        levelElevationFt = targetLevel.Elevation + rangeOffsetFt;
                    
                    // Точка плоскости для поиска стека: по Z — отметка выбранного уровня + смещение
                    XYZ pointForCheckZ = new XYZ(Pointvstavki.X, Pointvstavki.Y, levelElevationFt);
                    
                        // The search extends 10000 mm downward and uses a 200 mm square around the
                        // point in plan.
                        bool hasStackElements = StackUnderPoint.TryGetTopBottomZUnderPoint(doc,
                            pointForCheckZ,   // ← теперь Z зависит от диапазона вида
                            out double topZ, out double bottomZ, out var items,
                            maxGapMm, 10000.0, 200.0);
                        
                        if (hasStackElements)
                        {
                            // Точка вставки по верху стека относительно отметки уровня
                            Pointvstavki = new XYZ(Pointvstavki.X, Pointvstavki.Y, topZ - targetLevel.Elevation);

                            // Высота отверстия
                            podstavnoyZnach = topZ - bottomZ;
                        }
                    }
                }
                catch 
                { 
                    // Игнорируем ошибки автопоиска, используем исходные координаты
                }
            }
            
            var pointTOP = Pointvstavki + new XYZ(0, 0, 10);
            var line = Line.CreateBound(Pointvstavki, pointTOP);
            var st = StructuralType.NonStructural;
            FamilyInstance New_AirTerminaly = null;
            if (rectHole)
            {
                New_AirTerminaly = doc.Create.NewFamilyInstance(
                       Pointvstavki, PryamougHole1, Levelfloor, st);

                double VysotaHoleStandarted = 0;
                // Revit stores lengths in feet, so the size is converted to mm, rounded up to a
                // multiple of okruglenie and converted back. For example, a width of 0.9 ft
                // (274.32 mm) with a 50 mm step becomes 300 mm, or about 0.984 ft. If okruglenie
                // is zero, the division yields infinity or NaN.
                VysotaHoleStandarted = Math.Ceiling(Shirina / okruglenie * 304.8) * okruglenie / 304.8;
                double VysotaStandarted = 0;
                VysotaStandarted = Math.Ceiling(Vysota / okruglenie * 304.8) * okruglenie / 304.8;

                // The rounded Vysota goes to the height parameter and the rounded Shirina goes to
                // the width parameter. LookupParameter returns null when the family lacks the
                // parameter, so each Set here depends on the family defining it.
                New_AirTerminaly.LookupParameter(HoleConstants.holeHeightPar).Set(VysotaStandarted);//Высота стандартная
                New_AirTerminaly.LookupParameter(HoleConstants.holeWidthPar).Set(VysotaHoleStandarted);//Высота отв
                New_AirTerminaly.LookupParameter(HoleConstants.holeMarkaRazdela).Set(markarazdela);//Марка раздела

                if (takeRazmerFromduct == true && New_AirTerminaly != null)
                {
                    // The element is first turned by ugolPovorota about a vertical axis through
                    // the insertion point. If its facing does not match xTr, it is turned back by
                    // twice that angle, which leaves it at -ugolPovorota.
                    ElementTransformUtils.RotateElement(doc, New_AirTerminaly.Id, line, ugolPovorota);
                    // The regenerate is needed so that FacingOrientation reflects the rotation
                    // that was just applied.
                    doc.Regenerate();
                    double SelectedGorHoleinProject = New_AirTerminaly.FacingOrientation.X;
                    double SelectedGorHoleinProjectRAD = Math.Round(SelectedGorHoleinProject, 2);
                    double angleToRad = Math.Round(xTr, 2);
                    
                    // Both values are rounded to two decimals before comparing, so only exact
                    // equality after rounding keeps the first rotation.
                    if (!(SelectedGorHoleinProjectRAD == angleToRad))
                        ElementTransformUtils.RotateElement(doc, New_AirTerminaly.Id, line, -2 * ugolPovorota);
                }
            }
            if (!rectHole)
            {
                New_AirTerminaly = doc.Create.NewFamilyInstance(
                      Pointvstavki, KrugloeHole1, Levelfloor, st);

                double DiametrHoleStandarted = 0;
                // The diameter is rounded the same way, for example 0.5 ft (152.4 mm) with a 50 mm
                // step becomes 200 mm.
                DiametrHoleStandarted = Math.Ceiling(Diametr / okruglenie * 304.8) * okruglenie / 304.8;

                New_AirTerminaly.LookupParameter(HoleConstants.holeDiameterPar).Set(DiametrHoleStandarted);//Диаметр
                New_AirTerminaly.LookupParameter(HoleConstants.holeMarkaRazdela).Set(markarazdela);
            }
            
            // ВАЖНО: Устанавливаем толщину перекрытия ВСЕГДА при размещении ручным размещением сечения под воздуховод
            if (podstavnoyZnach >= 0)
            {
                New_AirTerminaly.LookupParameter(HoleConstants.holeWidthFloor).Set(podstavnoyZnach);//Толщина перекрытия
                
                // Если найдена толщина перекрытия - устанавливаем параметр "Основание"
                try
                {
                    // Older families may lack this parameter, so a failure here is ignored and the
                    // thickness set above is kept.
                    New_AirTerminaly.LookupParameter(HoleConstants.holeSlabThichness).Set(podstavnoyZnach);//Основание
                }
                catch
                {
                    // Параметр может отсутствовать в старых семействах - игнорируем
                }
            }

            return New_AirTerminaly;
        }
    }
}
