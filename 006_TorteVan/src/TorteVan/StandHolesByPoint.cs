/*
 * Places opening family instances at one point the user picks on a floor or engineering plan: in
 * selected walls, in a slab, or both, with either a height-and-width family or a diameter family.
 * Execute runs the whole flow in order: license and user checks, the options form, one
 * transaction, the point pick, then one instance per selected wall and one slab instance when that
 * option is set. All new instances go into one list that HelperHoles records before the commit.
 * For arc walls, the wall direction comes from GetParameterForPointOnCurve, which searches the arc
 * for the picked point and returns a normalized parameter.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Torrefen;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TorteVan
{
    /// <summary>
    /// Расставляет отверстия попадающие  перпендикулярно по точке
    /// </summary>
    /// 
    [Transaction(TransactionMode.Manual)]
    public class StandHolesByPoint : IExternalCommand
    {
        //Локальные переменные
        FamilySymbol PryamougHole = null; //Семейство отверстия
        /// <summary>
        /// The family given a diameter in walls; PryamougHole takes height and width in walls. The
        /// two fields ending in 1 serve the same roles for slab holes, and GelHoleFamiliesForWork
        /// overwrites all four on every run.
        /// </summary>
        FamilySymbol KrugloeHole = null;
        FamilySymbol KrugloeHole1 = null; //Семейство отверстия
        FamilySymbol PryamougHole1 = null;

        private UIDocument uidoc;
        private Document doc;
        /// <summary>
        /// The options form is kept as a field and read after ShowDialog returns; its text boxes
        /// and check boxes supply every size and mode used below.
        /// </summary>
        FrmStandHolesByPoint f1; //Экземпляр формы;

        /// <summary>
        /// Returns Failed only when the license check fails; every other early exit, including a
        /// user cancel, returns Succeeded.
        /// </summary>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application; //Получение текущего окружения
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document; //Ссылка на активный документ
            string nameUser = "TorteVan";
            int isLic = LicWorker.IsLicValid(nameUser);

            // The license passes when the check returns 1, -1, 2 or 3. Any other value opens the
            // activation dialog and ends the command with Failed, so the user has to start it
            // again.
            if (Math.Abs(isLic) != 1 && isLic != 2 && isLic != 3)
            {   //Получение лицензии        
                FActivateN lic = new FActivateN(nameUser);
                lic.ShowDialog(); //Ввод кода доступа
                lic.Dispose();
                return Result.Failed;
            }
            // Usage is saved with today's date and a count of 1 before the user and view checks,
            // so runs that stop later are still counted.
            ElriBex.StatPlugin statplugin = new ElriBex.StatPlugin();
            //Добавление информации по запуску плагина в статистику
            statplugin.dat = DateTime.Now.Date;
            statplugin.cnt = 1;
            statplugin.pluginname = "6.Отверстия: Расстановка отверстий по точке";
            ElriBex.DBStat.SaveStatPlugin(statplugin);  //Сохранение информации

            string id, fio;

            //фио и айди 
            if (!HelperHoles.CheckUser(out id, out fio, true)) return Result.Succeeded;

            if (!HelperHoles.CheckIsIngener(doc, id, fio))
                return Result.Succeeded;

            //проверка плана чтобы не дать делать отв ы в спецификации вью как пример
            Autodesk.Revit.DB.View v1 = doc.ActiveView;
            // Only floor plans and engineering plans pass. GenLevel, taken from this same view
            // below, gives the level for every new instance.
            if (v1.ViewType != ViewType.FloorPlan && v1.ViewType != ViewType.EngineeringPlan)
            {
                MessageBox.Show(TR.GT("Перейдите на план"));
                return Result.Succeeded;
            }


            //окно выбора параметров
            f1 = new FrmStandHolesByPoint(doc);
            // The dialog result is not read; whatever the form holds when it closes is used.
            f1.ShowDialog();

            using (Transaction t = new Transaction(doc))
            {
                // Every return inside this using block leaves without Commit, so disposing the
                // transaction rolls back any holes already placed in it.
                t.Start(nameUser + TR.GT(" Расстановка отверстий по точке"));

                //проверка необходимых семейств
                int res;
                HelperHoles.GelHoleFamiliesForWork(doc,
                     out PryamougHole, out KrugloeHole, out KrugloeHole1, out PryamougHole1, out res, true);

                // A res of 1 stops the command; the literal 0 converts to the Result value 0.
                if (res == 1) return 0;

                //Получение параметров диаметра, высоты,длины
                string s6 = f1.tbx2.Text;
                double length = 0;
                string llength = f1.tbx6.Text; //Длина
                if (!string.IsNullOrEmpty(llength))
                    length = Convert.ToDouble(f1.tbx6.Text) / 304.8;

                double height = 0;
                string lheight = f1.tbx7.Text;//Высота
                if (!string.IsNullOrEmpty(lheight))
                    height = Convert.ToDouble(f1.tbx7.Text) / 304.8;

                double diameter = 0;
                string ldiameter = f1.tbx8.Text;
                if (!string.IsNullOrEmpty(ldiameter))
                    diameter = Convert.ToDouble(f1.tbx8.Text) / 304.8; //Диаметр

                // Used as the elevation of rectangular wall holes and as the axis mark of round
                // wall holes; slab holes never receive it.
                double elevationFromLevel = 0;
                string lelevationfromLevel = f1.tbx9.Text;
                if (!string.IsNullOrEmpty(lelevationfromLevel))
                    elevationFromLevel = Convert.ToDouble(f1.tbx9.Text) / 304.8;

                //Переменные
                var level = doc.ActiveView.GenLevel;   //Оределение уровня
                Autodesk.Revit.DB.Structure.StructuralType structuralType =
                    Autodesk.Revit.DB.Structure.StructuralType.NonStructural;
                List<FamilyInstance> FInstances = new List<FamilyInstance>(); //Список отверстий
                XYZ startPoint = null; //Начальная точка       
                XYZ endPoint = null; //Конечная точка
                XYZ p3 = null; //Вспомогательная точка       
                Line line = null; //Ось поворота

                //ЗАПРОС точки пользователю
                try
                {
                    // PickPoint throws when the user cancels, and the catch turns that into a
                    // quiet exit with the transaction rolled back.
                    startPoint = uidoc.Selection.PickPoint(); //Запрос точки пользователю
                    // The point is flattened to Z = 0, and the axis runs 10 ft straight up from
                    // it, so every rotation below turns an instance about a vertical axis through
                    // its insertion point.
                    p3 = new XYZ(startPoint.X, startPoint.Y, 0); //Нулевая проекция
                    endPoint = new XYZ(p3.X, p3.Y, p3.Z + 10); //Координата конечной точки
                    line = Line.CreateBound(p3, endPoint); //Ось поворота
                }
                catch
                {
                    return Result.Succeeded;
                }

                //Обработка стены
                if (f1.cbx3.Checked)
                {
                    //Выбор стены
                    int r = 0; //Переменная для отмены пользователем при выборе стены

                    List<WallInfo> wildata = HelperHoles.SelectWall(doc, uidoc, f1.cbx3.Checked, out r);
                    // An r of 1 means the wall selection was cancelled.
                    if (r == 1) return Result.Succeeded;

                    foreach (WallInfo wi in wildata)
                    {  //Определение направления стены
                        XYZ wallDirection = null;
                        Curve wallline = wi.wallline; //Линия стены
                        double toltshina = wi.tolschinasteny; //Толщина стены
                        // Straight walls give their direction directly and arc walls need the
                        // tangent at the picked point. Any other curve type leaves wallDirection
                        // null and ends the command below.
                        if (wallline is Line)
                        {
                            Line wallLines = wallline as Line;
                            wallDirection = wallLines.Direction;
                        }
                        if (wallline is Arc)
                        {
                            Arc wallLines = wallline as Arc;
                            // The parameter is normalized, 0 at the arc start and 1 at its end,
                            // which matches the normalized flag passed to ComputeDerivatives.
                            double result = GetParameterForPointOnCurve((Arc)wallLines, p3);

                            // A value above 1 means no 10 mm sample of the arc lies within 10 mm
                            // of the picked point in plan.
                            if (result > 1)
                            {
                                MessageBox.Show(TR.GT("Не удалось получить направление стены! Укажите точку строго на линии стены!"));
                                return Result.Succeeded;
                            }
                            // BasisX of the derivatives is the tangent at that parameter; its
                            // length does not matter because only AngleTo uses it.
                            wallDirection = wallLines.ComputeDerivatives(result, true).BasisX;
                        }

                        //Проверка
                        if (wallDirection == null)
                        {
                            MessageBox.Show(TR.GT("Не удалось получить направление стены!"));
                            return Result.Succeeded;
                        }
                        // AngleTo returns an unsigned angle from 0 to π, so a wall at -30° to X
                        // gives the same value as one at +30°. The check after the first rotation
                        // resolves that sign.
                        double degree = wallDirection.AngleTo(XYZ.BasisX); //все углы в радианах

                        //Создание  Проема по точке в выьранных  стенах
                        if (f1.cbx5.Checked)
                        {
                            FamilyInstance famInst = doc.Create.NewFamilyInstance(p3, PryamougHole
                                , level, structuralType); //Создание экземпляра семейства

                            famInst.LookupParameter(HoleConstants.holeHeightPar).Set(height);
                            famInst.LookupParameter(HoleConstants.holeWidthPar).Set(length);
                            famInst.LookupParameter(HoleConstants.holeElevFromLevel).Set(elevationFromLevel);
                            // Depth is the wall thickness plus 0.2 m in feet (0.2 / 0.3048 ≈ 0.656
                            // ft). For example, a 250 mm wall (0.82 ft) gets about 1.48 ft, or 450
                            // mm.
                            famInst.LookupParameter(HoleConstants.holeGlubinaPar).Set(toltshina + 0.2 * (1 / 0.3048));
                            famInst.LookupParameter(HoleConstants.holeMarkaRazdela).Set(s6);

                            // This first rotation takes the wall's angle to X as positive.
                            ElementTransformUtils.RotateElement(doc, famInst.Id, line, degree);

                            doc.Regenerate();
                            // Both this angle and the tolerance are scaled by 360/π, so 180 here
                            // matches a true angle of π/2. For example, an AngleTo of π/2 gives
                            // 180 and keeps the rotation.
                            double degrees = ((wallDirection.AngleTo(famInst.FacingOrientation)) / Math.PI) * 360;

                            double angTol = (doc.Application.AngleTolerance / Math.PI) * 360;
                            // The instance stays as turned when its facing is parallel or
                            // perpendicular to the wall. Otherwise it is turned by -2·degree, a
                            // net rotation of -degree, the opposite sign.
                            if (Math.Abs(degrees) < angTol || Math.Abs(degrees - 180) < angTol) { }
                            else
                                ElementTransformUtils.RotateElement(doc, famInst.Id, line, -degree * 2);

                            FInstances.Add(famInst);
                            famInst.LookupParameter(HoleConstants.holeWidthWall).Set(toltshina);
                        }

                        //Создание круглого из стен
                        if (!f1.cbx5.Checked)
                        {
                            // Mirrors the rectangular branch, but sets diameter and the axis mark
                            // instead of height, width and elevation, and writes the wall
                            // thickness before rotating.
                            FamilyInstance famInst = doc.Create.NewFamilyInstance(p3, KrugloeHole
                               , level, structuralType); //Создание экземпляра семейства
                            famInst.LookupParameter(HoleConstants.holeDiameterPar).Set(diameter);
                            famInst.LookupParameter(HoleConstants.holeOtmAxis).Set(elevationFromLevel);
                            famInst.LookupParameter(HoleConstants.holeWidthWall).Set(toltshina);
                            famInst.LookupParameter(HoleConstants.holeMarkaRazdela).Set(s6);
                            famInst.LookupParameter(HoleConstants.holeGlubinaPar).Set(toltshina + 0.2 * (1 / 0.3048));

                            ElementTransformUtils.RotateElement(doc, famInst.Id, line, degree);

                            doc.Regenerate();
                            double degrees = ((wallDirection.AngleTo(famInst.FacingOrientation)) / Math.PI) * 360;

                            double angTol = (doc.Application.AngleTolerance / Math.PI) * 360;
                            if (Math.Abs(degrees) < angTol || Math.Abs(degrees - 180) < angTol) { }
                            else
                                ElementTransformUtils.RotateElement(doc, famInst.Id, line, -degree * 2);

                            FInstances.Add(famInst);
                        }
                    }
                }

                //Обработка перекрытия
                if (f1.cbx4.Checked)
                {
                    //Создание  наружнего  проема по точке в выьранных  перекрытин
                    if (f1.cbx5.Checked)
                    {
                        // Slab holes sit at the same flattened point without rotation and get only
                        // their size and mark; depth and elevation are not set here.
                        FamilyInstance famInst = doc.Create.NewFamilyInstance(p3, PryamougHole1
                            , level, structuralType); //Создание экземпляра семейства

                        famInst.LookupParameter(HoleConstants.holeHeightPar).Set(height);
                        famInst.LookupParameter(HoleConstants.holeWidthPar).Set(length);
                        famInst.LookupParameter(HoleConstants.holeMarkaRazdela).Set(s6);

                        FInstances.Add(famInst);
                    }

                    //Создание наружнего круглого в перекрытиях
                    if (!f1.cbx5.Checked)
                    {
                        FamilyInstance famInst = doc.Create.NewFamilyInstance(p3, KrugloeHole1
                           , level, structuralType); //Создание экземпляра семейства
                        famInst.LookupParameter(HoleConstants.holeDiameterPar).Set(diameter);
                        famInst.LookupParameter(HoleConstants.holeMarkaRazdela).Set(s6);

                        FInstances.Add(famInst);
                    }
                }

                //Запись в экземпляр семейства, написки сфамильным
                doc.Regenerate();                //Пересчет либо синхронизация
                // Wall and slab instances are handed over together in one call between two
                // regenerations, so the helper works on updated geometry and the model is
                // regenerated again before Commit.
                HelperHoles.WriteInESAboutCreatingHole(doc, FInstances, fio, id);//Записать в эс об создании отверстии
                doc.Regenerate();                //Пересчет либо синхронизация
                t.Commit();
            }
            return Result.Succeeded;
        }

        //Метод определения точки с точной геометрией
        public double GetParameterForPointOnCurve(Curve curve, XYZ point)
        {
            double parameterX = 0;

            // Takes one sample per 10 mm of curve: length in feet times 304.8 gives millimetres,
            // so a 5 ft arc (1524 mm) gives cicleCount 152.4 and samples i = 0 to 152.
            double cicleCount = ((curve.Length * 304.8) / 10);

            XYZ zeroPoint = new XYZ(point.X, point.Y, 0);

            for (int i = 0; i < cicleCount; i++)
            {
                // i·10 over the length in mm equals i/cicleCount, a normalized value from 0 to
                // just under 1 (1520/1524 ≈ 0.997 for the last sample); Evaluate with true reads
                // it as normalized.
                double iDemension = (i * 10) / ((curve.Length * 304.8));
                XYZ mayBePoint = curve.Evaluate(iDemension, true);

                XYZ mayBePointZero = new XYZ(mayBePoint.X, mayBePoint.Y, 0);

                double distance = mayBePointZero.DistanceTo(zeroPoint);

                // A plan distance below 0.01 m in feet (about 0.0328 ft, 10 mm) accepts the first
                // matching sample. Because parameterX equals i here, the result is that sample's
                // normalized parameter.
                if (distance < 0.01 * (1 / 0.3048))
                    return parameterX / cicleCount;

                parameterX++;
            }

            // With no match, parameterX is the number of iterations, so the 5 ft arc gives
            // 153/152.4 ≈ 1.004, which the caller rejects. When the length in mm is an exact
            // multiple of 10, the result is exactly 1.
            return parameterX / cicleCount;
        }
    }
}
