// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Parameter.
using System;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public class Parameter : IDisposable
    {
        internal object value { get => tie != null ? tie(Element) : stored; set => stored = value; }
        object stored;
        // задан ли параметр (для обновителей: параметр, созданный при первом обращении, меняет элемент, когда его задали)
        internal bool isSet;
        // Значение, которое ведёт сам Revit (имя типа, длина кривой): читается из элемента
        internal Func<Element, object> tie;

        // Параметр добавляется элементу; общий параметр (shared) задаётся непустым guid
        public Parameter(Element element, Definition definition, StorageType storageType, Guid guid = default)
        {
            Element = element; Definition = definition; StorageType = storageType; GUID = guid;
            element.parameters.Add(this);
            Id = definition is InternalDefinition d && d.BuiltInParameter != BuiltInParameter.INVALID ? new ElementId(d.BuiltInParameter) : element.Document.ParameterId(this);
        }
        public Parameter(Element element, string name, StorageType storageType, Guid guid = default)
            : this(element, new InternalDefinition(name, SpecTypeId.Of(storageType)), storageType, guid) { }
        public Parameter(Element element, BuiltInParameter parameterId, StorageType storageType)
            : this(element, new InternalDefinition(parameterId.ToString(), SpecTypeId.Of(storageType)) { BuiltInParameter = parameterId }, storageType) { }

        public Element Element { get; }
        public Definition Definition { get; }
        public StorageType StorageType { get; }
        public Guid GUID { get; }
        public bool IsShared => GUID != Guid.Empty;
        public bool IsReadOnly { get; set; }
        public bool UserModifiable => !IsReadOnly;
        public bool HasValue => value != null;
        public ElementId Id { get; }

        public string AsString() => value as string;
        public int AsInteger() => value is int i ? i : 0;
        public double AsDouble() => value is double d ? d : 0;
        public ElementId AsElementId() => value as ElementId ?? ElementId.InvalidElementId;

        // Значение в единицах проекта: длина в мм, площадь в м²
        public string AsValueString()
        {
            switch (StorageType)
            {
                case StorageType.String: return AsString();
                case StorageType.Integer: return (Definition as InternalDefinition)?.BuiltInParameter == BuiltInParameter.ELEM_PARTITION_PARAM
                    ? Element.Document.GetWorksetTable().GetWorkset(new WorksetId(AsInteger()))?.Name : AsInteger().ToString();
                case StorageType.ElementId: return Element.Document.GetElement(AsElementId())?.Name ?? "";
                case StorageType.Double: return Format(AsDouble());
            }
            return null;
        }
        internal string Format(double value) =>
            Math.Round(UnitUtils.ConvertFromInternalUnits(value, GetUnitTypeId()), GetUnitTypeId() == UnitTypeId.Millimeters ? 0 : 2).ToString(CultureInfo.CurrentCulture);

        // Единицы проекта (метрический шаблон): мм, м², м³, градусы
        public ForgeTypeId GetUnitTypeId()
        {
            ForgeTypeId spec = Definition.GetDataType();
            return spec == SpecTypeId.Length ? UnitTypeId.Millimeters : spec == SpecTypeId.Area ? UnitTypeId.SquareMeters
                : spec == SpecTypeId.Volume ? UnitTypeId.CubicMeters : spec == SpecTypeId.Angle ? UnitTypeId.Degrees : UnitTypeId.General;
        }

        public bool SetValueString(string valueString)
        {
            switch (StorageType)
            {
                case StorageType.String: return Set(valueString);
                case StorageType.Integer: return int.TryParse(valueString, out int i) && Set(i);
                case StorageType.Double:
                    return double.TryParse(valueString, NumberStyles.Float, CultureInfo.CurrentCulture, out double d)
                        && Set(UnitUtils.ConvertToInternalUnits(d, GetUnitTypeId()));
            }
            return false;
        }

        public bool Set(string value) => Store(StorageType.String, value);
        public bool Set(int value) => Store(StorageType.Integer, value);
        public bool Set(double value) => Store(StorageType.Double, value);
        public bool Set(ElementId value) => Store(StorageType.ElementId, value);

        // Значение, которое Revit связывает со свойством элемента (тип, рабочий набор): запись меняет свойство
        internal Action<Element, object> untie;
        bool Store(StorageType type, object value)
        {
            if (IsReadOnly) throw new Autodesk.Revit.Exceptions.InvalidOperationException("Parameter is read-only: " + Definition.Name);
            if (type != StorageType) return false;
            if (untie != null) untie(Element, value); else this.value = value;
            return isSet = true;
        }

        public void Dispose() { }
    }
}
