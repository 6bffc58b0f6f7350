// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Family.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Family : Element
    {
        public Family(Document document) : base(document) { }
        public Category FamilyCategory { get; set; }
        public bool IsEditable { get; set; } = true;
        public bool IsInPlace { get; set; }
        public bool IsUserCreated => true;
        public FamilyPlacementType FamilyPlacementType { get; set; } = FamilyPlacementType.OneLevelBased;
        // Документ семейства, загруженный в проект: его параметры со значениями по типам и его элементы
        internal Document document;

        // Экземпляр получает недостающие параметры экземпляра семейства со значениями его типа (или текущего типа семейства)
        internal void GiveInstanceParameters(FamilyInstance instance)
        {
            if (document == null) return;
            FamilyManager manager = document.FamilyManager;
            FamilyType type = manager.Types.Cast<FamilyType>().FirstOrDefault(t => t.Name == instance.Symbol.Name) ?? manager.CurrentType;
            foreach (FamilyParameter p in manager.GetParameters().Where(p => p.IsInstance && instance.LookupParameter(p.Definition.Name) == null))
                new Parameter(instance, p.Definition, p.StorageType, p.GUID) { value = type != null && type.values.TryGetValue(p.Id, out object v) ? v : null };
        }

        public ISet<ElementId> GetFamilySymbolIds() =>
            new HashSet<ElementId>(Document.Elements.OfType<FamilySymbol>().Where(s => s.Family == this).Select(s => s.Id));
    }
}
