// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.View.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class View : Element
    {
        internal HashSet<ElementId> hidden = new HashSet<ElementId>();
        internal List<ElementId> filters = new List<ElementId>();
        internal Dictionary<ElementId, bool> filterVisibility = new Dictionary<ElementId, bool>();
        internal Dictionary<ElementId, OverrideGraphicSettings> overrides = new Dictionary<ElementId, OverrideGraphicSettings>();

        public View(Document document, ViewType viewType) : base(document)
        {
            ViewType = viewType;
            Category = Category.GetCategory(document, BuiltInCategory.OST_Views);
            // шаблон и масштаб вида - параметры VIEW_TEMPLATE и VIEW_SCALE_PULLDOWN_METRIC (у листа их нет, у спецификации нет масштаба)
            if (viewType != ViewType.DrawingSheet) new Parameter(this, BuiltInParameter.VIEW_TEMPLATE, StorageType.ElementId).value = ElementId.InvalidElementId;
            if (viewType != ViewType.DrawingSheet && viewType != ViewType.Schedule) new Parameter(this, BuiltInParameter.VIEW_SCALE_PULLDOWN_METRIC, StorageType.Integer).value = 100;
        }
        public ViewType ViewType { get; }
        public int Scale { get => get_Parameter(BuiltInParameter.VIEW_SCALE_PULLDOWN_METRIC)?.AsInteger() ?? 1; set => get_Parameter(BuiltInParameter.VIEW_SCALE_PULLDOWN_METRIC)?.Set(value); }
        public bool IsTemplate { get; set; }
        public ElementId ViewTemplateId { get => get_Parameter(BuiltInParameter.VIEW_TEMPLATE)?.AsElementId() ?? ElementId.InvalidElementId; set => get_Parameter(BuiltInParameter.VIEW_TEMPLATE)?.Set(value); }
        public BoundingBoxXYZ CropBox { get; set; } = new BoundingBoxXYZ();
        public bool CropBoxActive { get; set; }
        public bool CropBoxVisible { get; set; }
        public ViewDetailLevel DetailLevel { get; set; } = ViewDetailLevel.Coarse;
        public string Title => ViewType + ": " + Name;
        public Level GenLevel { get; set; }
        public XYZ Origin { get; set; } = XYZ.Zero;
        public XYZ ViewDirection { get; set; } = XYZ.BasisZ;
        public XYZ UpDirection { get; set; } = XYZ.BasisY;
        public XYZ RightDirection => UpDirection.CrossProduct(ViewDirection);
        public SketchPlane SketchPlane { get; set; }
        public SunAndShadowSettings SunAndShadowSettings { get; set; }
        public ViewCropRegionShapeManager GetCropRegionShapeManager() => cropManager ?? (cropManager = new ViewCropRegionShapeManager(this));
        ViewCropRegionShapeManager cropManager;
        public ElementId PrimaryViewId { get; set; } = ElementId.InvalidElementId;
        public ElementId GetPrimaryViewId() => PrimaryViewId;

        // Копия вида: независимая, зависимая или с элементами оформления вида
        public ElementId Duplicate(ViewDuplicateOption duplicateOption)
        {
            View copy = (View)CopyTo(Document);
            copy.PrimaryViewId = duplicateOption == ViewDuplicateOption.AsDependent ? Id : ElementId.InvalidElementId;
            int n = 1;
            while (Document.Elements.OfType<View>().Any(v => v.Name == Name + " Копия " + n)) n++;
            copy.Name = Name + " Копия " + n;
            if (duplicateOption == ViewDuplicateOption.WithDetailing)
                foreach (Element e in Document.Elements.Where(e => e.OwnerViewId == Id).ToList()) e.CopyTo(Document).OwnerViewId = copy.Id;
            return copy.Id;
        }
        internal override void AfterCopy()
        {
            hidden = new HashSet<ElementId>(hidden);
            filters = filters.ToList();
            filterVisibility = new Dictionary<ElementId, bool>(filterVisibility);
            overrides = new Dictionary<ElementId, OverrideGraphicSettings>(overrides);
            temporaryHidden = new HashSet<ElementId>();
            isolated = null;
        }

        public void HideElements(ICollection<ElementId> elementIds) => hidden.UnionWith(elementIds);
        public ICollection<ElementId> GetFilters() => filters.ToList();
        public void AddFilter(ElementId filterElementId) { if (!filters.Contains(filterElementId)) filters.Add(filterElementId); }
        public void RemoveFilter(ElementId filterElementId) { filters.Remove(filterElementId); filterVisibility.Remove(filterElementId); overrides.Remove(filterElementId); }
        public void SetFilterVisibility(ElementId filterElementId, bool visibility) { AddFilter(filterElementId); filterVisibility[filterElementId] = visibility; }
        public OverrideGraphicSettings GetFilterOverrides(ElementId filterElementId) => overrides.TryGetValue(filterElementId, out OverrideGraphicSettings o) ? o : new OverrideGraphicSettings();
        public void SetFilterOverrides(ElementId filterElementId, OverrideGraphicSettings settings) { AddFilter(filterElementId); overrides[filterElementId] = settings; }

        // Временная изоляция: скрыто всё прочее до DisableTemporaryViewMode
        internal HashSet<ElementId> isolated;
        public void IsolateElementsTemporary(ICollection<ElementId> elementIds) => isolated = new HashSet<ElementId>(elementIds);
        public void HideElementsTemporary(ICollection<ElementId> elementIds) => temporaryHidden.UnionWith(elementIds);
        internal HashSet<ElementId> temporaryHidden = new HashSet<ElementId>();
        public void DisableTemporaryViewMode(TemporaryViewMode mode) { isolated = null; temporaryHidden.Clear(); }

        // Видим ли элемент на виде: свой элемент вида или размещённый в модели (с положением или габаритом), не скрытый и не вне изоляции
        internal virtual bool Shows(Element e) =>
            !(e is ElementType) && (e.ViewSpecific ? e.OwnerViewId == Id : e.Location != null || e.BoundingBox != null) && !hidden.Contains(e.Id) && !temporaryHidden.Contains(e.Id) && (isolated == null || isolated.Contains(e.Id));
    }
}
