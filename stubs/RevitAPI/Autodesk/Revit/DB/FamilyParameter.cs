// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FamilyParameter.
using System;

namespace Autodesk.Revit.DB
{
    public class FamilyParameter
    {
        // Параметр семейства - элемент параметра (общий - SharedParameterElement с его GUID), Id параметра - Id элемента
        internal FamilyParameter(Document document, Definition definition, bool isInstance, Guid guid)
        {
            element = guid == Guid.Empty ? new ParameterElement(document, definition) : SharedParameterElement.Lookup(document, guid) ?? new SharedParameterElement(document, definition, guid);
            Id = element.Id; Definition = definition; IsInstance = isInstance; GUID = guid;
            StorageType = BindingMap.StorageOf(definition.GetDataType());
        }
        readonly ParameterElement element;
        Definition definition;
        public ElementId Id { get; }
        public Definition Definition { get => definition; internal set { definition = element.definition = value; element.Name = value.Name; } }
        public StorageType StorageType { get; }
        public bool IsInstance { get; internal set; }
        public Guid GUID { get; internal set; }
        public bool IsShared => GUID != Guid.Empty;
        public string Formula { get; internal set; }
        public bool IsReadOnly => false;
        public bool UserModifiable => true;
        public bool CanAssignFormula => true;
        public ForgeTypeId GetUnitTypeId() => UnitTypeId.General;
    }
}
