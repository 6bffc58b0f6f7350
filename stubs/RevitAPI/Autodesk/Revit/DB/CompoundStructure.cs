// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.CompoundStructure.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    // Слои конструкции от наружного к внутреннему
    public class CompoundStructure
    {
        List<CompoundStructureLayer> layers = new List<CompoundStructureLayer>();
        public CompoundStructure(IList<CompoundStructureLayer> layers) { SetLayers(layers); }
        public IList<CompoundStructureLayer> GetLayers() => layers.Select(l => new CompoundStructureLayer(l.Width, l.Function, l.MaterialId)).ToList();
        public void SetLayers(IList<CompoundStructureLayer> layers) => this.layers = layers.ToList();
        public int LayerCount => layers.Count;
        public double GetWidth() => layers.Sum(l => l.Width);
        public static CompoundStructure CreateSingleLayerCompoundStructure(MaterialFunctionAssignment layerFunction, double width, ElementId materialId) =>
            new CompoundStructure(new List<CompoundStructureLayer> { new CompoundStructureLayer(width, layerFunction, materialId) });
    }
}
