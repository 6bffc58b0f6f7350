using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using System;
using System.Collections.Generic;
using System.Linq;
using TorteVan;

namespace ParameterUpdaterChangeLocationWalls
{
    /// <summary>
    /// Обновитель изменения геометрии отверстий: записывает в историю, что изменилось (положение, размеры, отметка),
    /// запоминает новую геометрию и передаёт изменённое отверстие шахты в IdlingShaftHoles для синхронизации шахты.
    /// Регистрируют его ленты 002 и 004 и команда SetElevation; за перенесенным проемом следуют связанные с ним перемычки
    /// (FollowElements), прочие элементы, не являющиеся отверстиями, пропускаются
    /// </summary>
    public class ParameterUpdaterChangeLocationElements : IUpdater
    {
        private readonly UpdaterId m_updaterId;

        public ParameterUpdaterChangeLocationElements(AddInId id)
        {
            m_updaterId = new UpdaterId(id, new Guid(HoleConstants.numberUpdater));
        }

        public void Execute(UpdaterData data)
        {
            Document doc = data.GetDocument();
            foreach (ElementId id in data.GetModifiedElementIds())
            {
                Element el = doc.GetElement(id);
                // Перемычки (002) следуют за перенесенным проемом
                if (el != null) FollowElements.MoveDependents(el);
                // Высота от пола (004) с автопересчетом считается заново
                if (el != null) HeightFromFloorHelper.Recalculate(el);
                if (el == null || !HelperHoles.CheckIsFamilyHole(el)) continue;
                HoleInfoClass holeInfo = new HoleInfoClass(el);
                List<string> descriptions = GetDescriptions(holeInfo);
                // Своя синхронизация шахты уже записала новую геометрию: изменений нет
                if (descriptions.Count == 0) continue;
                string workuser = BaseUsers.GetWorkUser();
                ProcessHoleChange2Variant(holeInfo, workuser, descriptions);
                if (holeInfo.isElementInChain)
                {
                    IdlingShaftHoles.workuser = workuser;
                    IdlingShaftHoles.ListDescriptions = descriptions;
                    IdlingShaftHoles.syncSizes = descriptions.Contains(TR.GT("изменение размеров"));
                    IdlingShaftHoles.holeInfoClass = holeInfo;
                }
            }
        }

        /// <summary>
        /// Что изменилось в отверстии по сравнению с геометрией, записанной в хранилище
        /// </summary>
        public static List<string> GetDescriptions(HoleInfoClass holeInfo)
        {
            List<string> list = new List<string>();
            Schema schema = CreateEntity.GetSchema(holeInfo.hole, HoleConstants.holeESname);
            if (schema == null || holeInfo.point == null) return list;
            Entity ent = holeInfo.hole.GetEntity(schema);
            Func<string, double> get = name => ent.Get<double>(name, UnitTypeId.General);
            Func<string, double> par = name => holeInfo.hole.GetParameters(name).FirstOrDefault()?.AsDouble() ?? 0;
            const double eps = 1e-6;
            XYZ p = holeInfo.point;
            if (Math.Abs(get(HoleConstants.holeESfbX) - p.X) > eps || Math.Abs(get(HoleConstants.holeESfbY) - p.Y) > eps || Math.Abs(get(HoleConstants.holeESfbZ) - p.Z) > eps)
                list.Add(TR.GT("перемещение"));
            bool rect = holeInfo.typeHoleForm == typeHoleByForm.rect;
            if (rect && (Math.Abs(get(HoleConstants.holeESfbA) - par(HoleConstants.holeWidthPar)) > eps || Math.Abs(get(HoleConstants.holeESfbH) - par(HoleConstants.holeHeightPar)) > eps)
                || !rect && Math.Abs(get(HoleConstants.holeESfbD) - par(HoleConstants.holeDiameterPar)) > eps)
                list.Add(TR.GT("изменение размеров"));
            if (Math.Abs(get(HoleConstants.holeESfbS) - par(rect ? HoleConstants.holeElevFromLevel : HoleConstants.holeOtmAxis)) > eps)
                list.Add(TR.GT("изменение отметки"));
            return list;
        }

        /// <summary>
        /// Запись изменения в историю и журнал отверстия и запоминание его новой геометрии
        /// </summary>
        public static void ProcessHoleChange2Variant(HoleInfoClass holeInfo, string workuser, List<string> ListDescriptions)
        {
            Schema schema = CreateEntity.CreateEntityHole(holeInfo.hole);
            if (ListDescriptions != null && ListDescriptions.Count > 0)
            {
                string operation = TR.GT(" изменил отверстие: ") + string.Join(", ", ListDescriptions);
                Entity ent = holeInfo.hole.GetEntity(schema);
                string old = ent.Get<string>(HoleConstants.holeESStory);
                string line = DateTime.Now.ToString() + " " + BaseUsers.GetUserName() + " (" + workuser + ") " + operation;
                ent.Set(HoleConstants.holeESStory, string.IsNullOrEmpty(old) ? line : old + "\r\n" + line);
                holeInfo.hole.SetEntity(ent);
                WriteAllLog.WriteAllLogs(holeInfo.hole, holeInfo.hole.Document, operation);
            }
            ChangeHole.ChangeGeomCharacters(holeInfo.hole);
        }

        public string GetAdditionalInformation() => "TorteVan: история изменений отверстий";

        public ChangePriority GetChangePriority() => ChangePriority.DoorsWindowsOpenings;

        public UpdaterId GetUpdaterId() => m_updaterId;

        public string GetUpdaterName() => "ParameterUpdaterChangeLocationElements";
    }
}
