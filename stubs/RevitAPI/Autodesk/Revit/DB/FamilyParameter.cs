// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FamilyParameter.
using System;

namespace Autodesk.Revit.DB
{
    public class FamilyParameter
    {
        internal FamilyParameter(Document document, Definition definition, bool isInstance, Guid guid)
        {
            Id = document.NewId(); Definition = definition; IsInstance = isInstance; GUID = guid;
            StorageType = BindingMap.StorageOf(definition.GetDataType());
        }
        public ElementId Id { get; }
        public Definition Definition { get; internal set; }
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
