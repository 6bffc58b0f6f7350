using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace BriraRel
{
    /// <summary>
    /// Деление выбранных многослойных стен по слоям: каждый слой становится стеной своего однослойного типа
    /// (имя: тип стены_материал толщина), стоящей по оси слоя. Несущий (или самый толстый) слой остается исходной
    /// стеной, поэтому двери и окна в ней сохраняются
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class DivideWall : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            UIDocument uidoc = uiapp.ActiveUIDocument;
            Document doc = uidoc.Document;
            string pluginName = "BriraRel";
            int n = Torrefen.LicWorker.IsLicValid(pluginName);
            if (Math.Abs(n) != 1 && n != 2 && n != 3)
            {
                Torrefen.FActivateN fac = new Torrefen.FActivateN(pluginName);
                fac.ShowDialog();
                fac.Dispose();
                return Result.Failed;
            }
            ElriBex.StatPlugin s = new ElriBex.StatPlugin();
            s.dat = DateTime.Now.Date;
            s.cnt = 1;
            s.pluginname = "2.Архитектура: Разделить стены";
            ElriBex.DBStat.SaveStatPlugin(s);

            List<Wall> walls = uidoc.Selection.GetElementIds().Select(x => doc.GetElement(x)).OfType<Wall>().ToList();
            if (walls.Count == 0)
            {
                try
                {
                    walls = uidoc.Selection.PickObjects(ObjectType.Element, new WallSelectionFilter(), TR.GT("Выберите стены и нажмите готово"))
                        .Select(x => doc.GetElement(x)).OfType<Wall>().ToList();
                }
                catch (Autodesk.Revit.Exceptions.OperationCanceledException)
                {
                    return Result.Cancelled;
                }
            }
            walls = walls.Where(x => x.WallType.GetCompoundStructure() != null && x.WallType.GetCompoundStructure().LayerCount > 1).ToList();
            if (walls.Count == 0)
            {
                MessageBox.Show(TR.GT("Не выбраны многослойные стены!"));
                return Result.Cancelled;
            }
            using (Transaction t = new Transaction(doc))
            {
                t.Start("BriraRel" + TR.GT(" Разделение стен"));
                foreach (Wall wall in walls)
                    Divide(doc, wall);
                t.Commit();
            }
            return Result.Succeeded;
        }

        /// <summary>
        /// Стены слоев исходной стены (слои от наружного к внутреннему); наружная сторона - по Orientation
        /// </summary>
        public static List<Wall> Divide(Document doc, Wall wall)
        {
            WallType wallType = wall.WallType;
            IList<CompoundStructureLayer> layers = wallType.GetCompoundStructure().GetLayers();
            int main = layers.IndexOf(layers.FirstOrDefault(x => x.Function == MaterialFunctionAssignment.Structure) ?? layers.OrderByDescending(x => x.Width).First());
            Curve curve = ((LocationCurve)wall.Location).Curve;
            double total = layers.Sum(x => x.Width);
            double height = wall.get_Parameter(BuiltInParameter.WALL_USER_HEIGHT_PARAM).AsDouble();
            double baseOffset = wall.get_Parameter(BuiltInParameter.WALL_BASE_OFFSET).AsDouble();
            ElementId levelId = wall.get_Parameter(BuiltInParameter.WALL_BASE_CONSTRAINT).AsElementId();
            XYZ orientation = wall.Orientation;
            List<Wall> result = new List<Wall>();
            double start = 0;
            for (int i = 0; i < layers.Count; i++)
            {
                // смещение оси слоя от оси стены в сторону наружной грани
                XYZ move = orientation * (total / 2 - start - layers[i].Width / 2);
                start += layers[i].Width;
                WallType type = GetLayerType(doc, wallType, layers[i]);
                Wall layerWall;
                if (i == main)
                {
                    layerWall = wall;
                    wall.ChangeTypeId(type.Id);
                    ElementTransformUtils.MoveElement(doc, wall.Id, move);
                }
                else
                    layerWall = Wall.Create(doc, curve.CreateTransformed(Transform.CreateTranslation(move)), type.Id, levelId, height, baseOffset, wall.Flipped, false);
                result.Add(layerWall);
            }
            return result;
        }

        private static WallType GetLayerType(Document doc, WallType wallType, CompoundStructureLayer layer)
        {
            Element material = doc.GetElement(layer.MaterialId);
            string name = wallType.Name + "_" + (material == null ? TR.GT("Слой") : material.Name) + " " + Math.Round(layer.Width * 304.8);
            WallType type = new FilteredElementCollector(doc).OfClass(typeof(WallType)).Cast<WallType>().FirstOrDefault(x => x.Name == name);
            if (type == null)
            {
                type = (WallType)wallType.Duplicate(name);
                type.SetCompoundStructure(CompoundStructure.CreateSingleLayerCompoundStructure(layer.Function, layer.Width, layer.MaterialId));
            }
            return type;
        }

        public class WallSelectionFilter : ISelectionFilter
        {
            public bool AllowElement(Element element)
            {
                return element is Wall;
            }

            public bool AllowReference(Reference refer, XYZ point)
            {
                return false;
            }
        }
    }
}
