// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Element.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Autodesk.Revit.DB
{
    public class Element : IDisposable
    {
        internal List<Parameter> parameters = new List<Parameter>();
        internal Dictionary<Guid, Entity> entities = new Dictionary<Guid, Entity>();
        internal string name = "";
        ElementId typeId = ElementId.InvalidElementId;
        internal bool[] joinAtEnd = { true, true };
        internal List<ElementId> voidCuts = new List<ElementId>();

        // Элемент сразу попадает в документ и получает Id и UniqueId
        public Element(Document document) { Document = document; document.AddElement(this); }

        public Document Document { get; private set; }
        public ElementId Id { get; internal set; }
        public string UniqueId { get; internal set; }
        public virtual string Name { get => name; set => name = value; }
        public Category Category { get; set; }
        public ElementId LevelId { get; set; } = ElementId.InvalidElementId;
        public Location Location { get; set; }
        public ElementId OwnerViewId { get; set; } = ElementId.InvalidElementId;
        public bool ViewSpecific => OwnerViewId != ElementId.InvalidElementId;
        public bool Pinned { get; set; }
        public bool CanBeLocked() => !(this is ElementType);
        public WorksetId WorksetId { get; set; } = WorksetId.InvalidWorksetId;
        public ElementId GroupId { get; set; } = ElementId.InvalidElementId;
        public DesignOption DesignOption { get; set; }
        public ElementId CreatedPhaseId { get; set; } = ElementId.InvalidElementId;
        public ElementId DemolishedPhaseId { get; set; } = ElementId.InvalidElementId;
        public bool IsValidObject => Document.GetElement(Id) == this;
        public virtual BoundingBoxXYZ BoundingBox { get; set; }
        public GeometryElement Geometry { get; set; }

        public ElementId GetTypeId() => typeId;
        public ElementId ChangeTypeId(ElementId typeId) { this.typeId = typeId; return Id; }
        public ElementOnPhaseStatus GetPhaseStatus(ElementId phaseId) =>
            CreatedPhaseId == ElementId.InvalidElementId ? ElementOnPhaseStatus.None : CreatedPhaseId == phaseId ? ElementOnPhaseStatus.New
            : DemolishedPhaseId == phaseId ? ElementOnPhaseStatus.Demolished : ElementOnPhaseStatus.Existing;
        public bool IsHidden(View view) => view.hidden.Contains(Id);

        public ParameterSet Parameters => new ParameterSet(parameters);
        public IList<Parameter> GetParameters(string name) => parameters.Where(p => p.Definition.Name == name).ToList();
        public Parameter LookupParameter(string name) => parameters.FirstOrDefault(p => p.Definition.Name == name);
        public Parameter get_Parameter(BuiltInParameter parameterId) =>
            parameterId == BuiltInParameter.INVALID ? null : parameters.FirstOrDefault(p => (p.Definition as InternalDefinition)?.BuiltInParameter == parameterId) ?? BuiltIn(parameterId);
        public Parameter get_Parameter(Guid guid) => parameters.FirstOrDefault(p => p.IsShared && p.GUID == guid);
        public Parameter get_Parameter(Definition definition) => parameters.FirstOrDefault(p => p.Definition == definition || p.Definition.Name == definition.Name);

        // Встроенный параметр, который Revit даёт каждому элементу этого вида, - при первом обращении;
        // значения, которые ведёт сам Revit (имена типа и семейства, длина кривой), только для чтения
        internal virtual Parameter BuiltIn(BuiltInParameter id)
        {
            switch (id)
            {
                case BuiltInParameter.ELEM_PARTITION_PARAM:
                    // в документе совместной работы у каждого элемента - рабочий набор (Id набора)
                    return Document.IsWorkshared ? Tied(id, StorageType.Integer, e => e.WorksetId.IntegerValue, (e, v) => e.WorksetId = new WorksetId((int)v)) : null;
                case BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS:
                case BuiltInParameter.ALL_MODEL_MARK:
                    return this is ElementType || this is View || Category == null ? null : new Parameter(this, id, StorageType.String);
                case BuiltInParameter.ALL_MODEL_TYPE_NAME:
                case BuiltInParameter.ALL_MODEL_FAMILY_NAME:
                    if (!(this is ElementType) && !(Document.GetElement(typeId) is ElementType)) return null;
                    return Tied(id, StorageType.String, e =>
                    {
                        ElementType t = e as ElementType ?? e.Document.GetElement(e.typeId) as ElementType;
                        return id == BuiltInParameter.ALL_MODEL_TYPE_NAME ? t?.Name : t?.FamilyName;
                    });
                case BuiltInParameter.IS_VISIBLE_PARAM:
                    // элемент семейства виден, пока видимость не выключена
                    return Document.IsFamilyDocument && !(this is ElementType) && !(this is View) ? new Parameter(this, id, StorageType.Integer) { value = 1 } : null;
                case BuiltInParameter.CURVE_ELEM_LENGTH:
                    return this is CurveElement || this is MEPCurve ? Tied(id, StorageType.Double, e => ((LocationCurve)e.Location).Curve.Length) : null;
            }
            return null;
        }
        internal Parameter Tied(BuiltInParameter id, StorageType storageType, Func<Element, object> tie) =>
            new Parameter(this, id, storageType) { IsReadOnly = true, tie = tie };
        // Значение, которое Revit связывает со свойством элемента, можно и задать
        internal Parameter Tied(BuiltInParameter id, StorageType storageType, Func<Element, object> tie, Action<Element, object> untie) =>
            new Parameter(this, id, storageType) { tie = tie, untie = untie };

        public BoundingBoxXYZ get_BoundingBox(View view) => BoundingBox;
        public GeometryElement get_Geometry(Options options) => Geometry ?? new GeometryElement();

        // Зависит ли элемент от другого: удаление того удаляет и этот
        internal virtual bool DependsOn(ElementId id) => typeId == id || OwnerViewId == id || LevelId == id;

        // Копия элемента в документе с новыми Id: параметры, значения и данные хранилища
        internal Element CopyTo(Document document)
        {
            Element copy = (Element)MemberwiseClone();
            copy.Document = document;
            // своё положение: перенос копии не двигает оригинал
            if (Location is LocationPoint lp) copy.Location = new LocationPoint(lp.Point, lp.Rotation);
            if (Location is LocationCurve lc) copy.Location = new LocationCurve(lc.Curve);
            copy.parameters = new List<Parameter>();
            copy.joinAtEnd = (bool[])joinAtEnd.Clone();
            copy.voidCuts = new List<ElementId>();
            copy.entities = entities.ToDictionary(e => e.Key, e => new Entity(e.Value));
            document.AddElement(copy);
            foreach (Parameter p in parameters) new Parameter(copy, p.Definition, p.StorageType, p.IsShared ? p.GUID : Guid.Empty) { IsReadOnly = p.IsReadOnly, value = p.value, tie = p.tie, untie = p.untie };
            copy.AfterCopy();
            return copy;
        }
        // Копия получает свои экземпляры изменяемых данных
        internal virtual void AfterCopy() { }

        public Entity GetEntity(Schema schema) => entities.TryGetValue(schema.GUID, out Entity e) ? new Entity(e) : new Entity();
        public void SetEntity(Entity entity) => entities[entity.Schema.GUID] = new Entity(entity);
        public IList<Guid> GetEntitySchemaGuids() => entities.Keys.ToList();

        public static ChangeType GetChangeTypeAny() => new ChangeType("any");
        public static ChangeType GetChangeTypeGeometry() => new ChangeType("geometry");
        public static ChangeType GetChangeTypeElementDeletion() => new ChangeType("delete");

        public void Dispose() { }
    }
}
