using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Windows;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorteVan
{
    /// <summary>
    /// Номера запросов менеджера отверстий
    /// </summary>
    public static class RequestHandlerHolesId
    {
        public const int WriteHistoryInParameter = 1;
        public const int ClearHistory = 2;
        public const int FindSelectIntersectHoles = 3;
        public const int CreateHolesSelectedPoints = 4;
        public const int WriteLevelsInShaftHoles = 5;
    }

    /// <summary>
    /// Выполняет запросы окон менеджера отверстий в контексте Revit API; данные передаются через InputData до Raise
    /// </summary>
    public class RequestHandlerHoles : IExternalEventHandler
    {
        private Document doc;
        private FormRequest m_request = new FormRequest();
        public FormRequest Request
        {
            get { return m_request; }
        }

        private FrmWriteInfoInParameter f;
        private List<string> ListIdAndCategory;
        private List<PotentialPointHoleForTree> ListPoints;
        private bool isSeeInThreeD;

        public string GetName()
        {
            return "Painter External Event";
        }

        public void InputData(FrmWriteInfoInParameter _f)
        {
            f = _f;
        }

        public void InputData()
        {
        }

        public void InputData(List<string> _ListIdAndCategory, bool _isSeeInThreeD)
        {
            ListIdAndCategory = _ListIdAndCategory;
            isSeeInThreeD = _isSeeInThreeD;
        }

        public void InputData(List<PotentialPointHoleForTree> _ListPoints, bool _isSeeInThreeD)
        {
            ListPoints = _ListPoints;
            isSeeInThreeD = _isSeeInThreeD;
        }

        public void Execute(UIApplication uiapp)
        {
            UIDocument uidoc = uiapp.ActiveUIDocument;
            doc = uidoc.Document;
            switch (Request.Take())
            {
                case RequestHandlerHolesId.WriteHistoryInParameter:
                    Run(TR.GT(" Запись истории в параметр"), () =>
                    {
                        SettingWriteStory setting = new SettingWriteStory(f);
                        foreach (HoleInfoClass hole in f.AllHoles.Where(x => x.hole.IsValidObject))
                            HelperWriteStoryInPar.WriteParamMain(hole, setting, f.cmbxAllTextParams.Text);
                    });
                    break;
                case RequestHandlerHolesId.ClearHistory:
                    Run(TR.GT(" Очистка истории"), () =>
                    {
                        foreach (HoleInfoClass hole in HelperHoles.GetAllHoleInfoClass(doc))
                            ChangeHole.UpdateStory(hole.hole, "");
                    });
                    break;
                case RequestHandlerHolesId.WriteLevelsInShaftHoles:
                    Run(TR.GT(" Запись уровней шахт"), () =>
                        HelperWriteLevelsInHolesShaft.StartWriteLevelsInHolesShaft(f.AllHoles.Where(x => x.hole.IsValidObject).ToList(), f.cbxParamForShafts.Text));
                    break;
                case RequestHandlerHolesId.FindSelectIntersectHoles:
                    ShowElements(uidoc, new List<ElementId> { new ElementId(Convert.ToInt32(ListIdAndCategory[0])) });
                    break;
                case RequestHandlerHolesId.CreateHolesSelectedPoints:
                    List<ElementId> ids = new List<ElementId>();
                    Run(TR.GT(" Расстановка отверстий по найденным точкам"), () => ids = CreateHoles(doc, ListPoints).Select(x => x.Id).ToList());
                    ShowElements(uidoc, ids);
                    break;
            }
        }

        private void Run(string name, Action action)
        {
            using (Transaction t = new Transaction(doc))
            {
                t.Start("TorteVan" + name);
                action();
                t.Commit();
            }
        }

        /// <summary>
        /// Выделение элементов; с галкой 3D - ещё и показ их на виде
        /// </summary>
        private void ShowElements(UIDocument uidoc, List<ElementId> ids)
        {
            Util.SetForegroundWindow(ComponentManager.ApplicationWindow);
            uidoc.Selection.SetElementIds(ids);
            if (isSeeInThreeD && ids.Count > 0)
                uidoc.ShowElements(ids);
        }

        /// <summary>
        /// Отверстия в найденных точках: в стене - вертикальное по направлению стены, в перекрытии - горизонтальное;
        /// размер - по коммуникации, глубина - по толщине конструкции
        /// </summary>
        public static List<FamilyInstance> CreateHoles(Document doc, List<PotentialPointHoleForTree> ListPoints)
        {
            List<FamilyInstance> newHoles = new List<FamilyInstance>();
            if (ListPoints == null || ListPoints.Count == 0) return newHoles;
            HelperHoles.CheckUser(out string workuser, out string userName, false);
            HelperHoles.GelHoleFamiliesForWork(doc, out FamilySymbol rectVert, out FamilySymbol roundVert, out FamilySymbol roundGor, out FamilySymbol rectGor, out int error, true);
            if (error == 1) return newHoles;
            foreach (PotentialPointHoleForTree p in ListPoints.Where(x => x.level != null))
            {
                CommunInfoForHole commun = p.pointInfoForHole.communInfoForHole;
                LinkedElementData constr = p.pointInfoForHole.linkedElementData;
                bool round = commun.communType == CommunType.pipe;
                FamilyInstance fi;
                if (constr.Element is Floor)
                {
                    fi = StandGorHolesHelper.StandGorHole(doc, !round, p.point, rectGor, roundGor, p.level, commun.width, commun.height, commun.width,
                        0, "", false, 0, 0, false);
                }
                else
                {
                    fi = doc.Create.NewFamilyInstance(new XYZ(p.point.X, p.point.Y, p.level.ProjectElevation), round ? roundVert : rectVert, p.level, StructuralType.NonStructural);
                    double elev = p.point.Z - p.level.ProjectElevation;
                    if (round)
                    {
                        fi.LookupParameter(HoleConstants.holeDiameterPar)?.Set(commun.width);
                        fi.LookupParameter(HoleConstants.holeOtmAxis)?.Set(elev);
                    }
                    else
                    {
                        fi.LookupParameter(HoleConstants.holeWidthPar)?.Set(commun.width);
                        fi.LookupParameter(HoleConstants.holeHeightPar)?.Set(commun.height);
                        fi.LookupParameter(HoleConstants.holeElevFromLevel)?.Set(elev - commun.height / 2);
                    }
                    fi.LookupParameter(HoleConstants.holeGlubinaPar)?.Set(constr.widthConstr);
                    fi.LookupParameter(HoleConstants.holeWidthWall)?.Set(constr.widthConstr);
                    if (constr.direction != null)
                    {
                        Line axis = Line.CreateBound(p.point, p.point + XYZ.BasisZ);
                        ElementTransformUtils.RotateElement(doc, fi.Id, axis, constr.direction.AngleTo(XYZ.BasisX));
                    }
                }
                if (fi == null) continue;
                newHoles.Add(fi);
            }
            if (newHoles.Count > 0)
                HelperHoles.WriteInESAboutCreatingHole(doc, newHoles, BaseUsers.GetUserName(), workuser);
            return newHoles;
        }
    }
}
