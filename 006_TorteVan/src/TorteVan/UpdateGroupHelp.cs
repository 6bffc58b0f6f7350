using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TorteVan
{
    /// <summary>
    /// Отверстие модели или связи для обновления группы: точка в координатах модели, округлённая до мм,
    /// и UniqueId отверстия связи, из которого оно получено
    /// </summary>
    public class HoleFamilyInfo
    {
        public FamilyInstance hole { get; set; }
        public HoleInfoClass holeInfoClass { get; set; }
        public XYZ pointRound { get; set; }
        public string guidLinkElem { get; set; }
        public FamilyInstance holeFromLink { get; set; }

        public HoleFamilyInfo(FamilyInstance hole, Transform tr)
        {
            this.hole = hole;
            holeInfoClass = new HoleInfoClass(hole);
            XYZ p = ((LocationPoint)hole.Location).Point;
            if (tr != null) p = tr.OfPoint(p);
            pointRound = new XYZ(Math.Round(p.X * 304.8), Math.Round(p.Y * 304.8), Math.Round(p.Z * 304.8));
            Schema schema = CreateEntity.GetSchema(hole, pluginName.HoleLinkStory.ToString());
            if (schema != null) guidLinkElem = hole.GetEntity(schema).Get<string>(UpdateGroupHelp.fieldGuid);
        }
    }

    /// <summary>
    /// Обновление группы отверстий из модели-задания (RVT), вставленной связью
    /// </summary>
    public static class UpdateGroupHelp
    {
        public const string fieldGuid = "GuidLinkElem";
        static readonly Guid guidLinkStory = new Guid("C2F7A3D9-41B6-4E8A-9F05-6D3B8E1A7C42");

        /// <summary>
        /// Вставка связи; null, если файл не загрузился
        /// </summary>
        public static RevitLinkInstance InsertRLI(string path, Document doc, ImportPlacement ip)
        {
            try
            {
                LinkLoadResult res = RevitLinkType.Create(doc, ModelPathUtils.ConvertUserVisiblePathToModelPath(path), new RevitLinkOptions(false));
                return RevitLinkInstance.Create(doc, res.ElementId, ip);
            }
            catch (Exception ex)
            {
                MessageBox.Show(TR.GT("Не удалось загрузить модель: ") + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Группа, тип которой назван как модель-задание
        /// </summary>
        public static Group GetGroup(Document doc, string name)
        {
            return new FilteredElementCollector(doc).OfClass(typeof(Group)).Cast<Group>().FirstOrDefault(x => x.GroupType.Name == name);
        }

        public static List<FamilyInstance> ListAllHoles(Document doc)
        {
            return HelperHoles.GetAllHoleInfoClass(doc).Select(x => x.hole).ToList();
        }

        public static List<HoleFamilyInfo> GetAllInfoHoleFamilyInfo(Document linkDoc, Transform tr)
        {
            return ListAllHoles(linkDoc).Select(x => new HoleFamilyInfo(x, tr)).ToList();
        }

        /// <summary>
        /// Отверстие модели встаёт в точку отверстия связи, получает его размеры (и выбранные параметры при updateParams),
        /// отметки от нуля и рабочий набор группы
        /// </summary>
        public static void UpdateLocAndParams(HoleFamilyInfo linkHole, HoleFamilyInfo modelHole, List<string> ListNamesSelectedParam, bool updateParams,
            double elevation, List<LevelInfoForSearchPoint> LevelInfosAll, RevitLinkInstance rli, Workset ws)
        {
            XYZ p = rli.GetTotalTransform().OfPoint(((LocationPoint)linkHole.hole.Location).Point);
            ((LocationPoint)modelHole.hole.Location).Point = p;
            List<string> names = new List<string> { HoleConstants.holeWidthPar, HoleConstants.holeHeightPar, HoleConstants.holeDiameterPar,
                HoleConstants.holeGlubinaPar, HoleConstants.holeElevFromLevel, HoleConstants.holeOtmAxis };
            if (updateParams) names.AddRange(ListNamesSelectedParam);
            foreach (string name in names.Distinct())
            {
                Parameter parIn = linkHole.hole.GetParameters(name).FirstOrDefault();
                Parameter parOut = modelHole.hole.GetParameters(name).FirstOrDefault();
                if (parIn == null || parOut == null || parOut.IsReadOnly) continue;
                try { ReWriteParameter.FillParameter(parIn, parOut); }
                catch { }
            }
            Level level = LevelInfoForSearchPoint.GetLevel(p, LevelInfosAll);
            if (level != null) modelHole.hole.get_Parameter(BuiltInParameter.FAMILY_LEVEL_PARAM)?.Set(level.Id);
            if (ws != null) modelHole.hole.get_Parameter(BuiltInParameter.ELEM_PARTITION_PARAM)?.Set(ws.Id.IntegerValue);
            SetElevation.ProcessHole(new HoleInfoClass(modelHole.hole), elevation);
        }

        /// <summary>
        /// Запоминает в отверстии модели UniqueId отверстия связи
        /// </summary>
        public static void WriteSchema(Element modelHole, Element linkHole, pluginName name)
        {
            Schema schema = Schema.Lookup(guidLinkStory);
            if (schema == null)
            {
                SchemaBuilder builder = new SchemaBuilder(guidLinkStory);
                builder.SetReadAccessLevel(AccessLevel.Public);
                builder.SetSchemaName(name.ToString());
                builder.AddSimpleField(fieldGuid, typeof(string));
                schema = builder.Finish();
            }
            Entity ent = new Entity(schema);
            ent.Set(fieldGuid, linkHole.UniqueId);
            modelHole.SetEntity(ent);
        }
    }
}
