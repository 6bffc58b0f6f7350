// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ExternalDefinition.
using System;

namespace Autodesk.Revit.DB
{
    public class ExternalDefinition : Definition
    {
        public ExternalDefinition(ExternalDefinitionCreationOptions options, DefinitionGroup ownerGroup) : base(options.Name, options.Type)
        {
            GUID = options.GUID == Guid.Empty ? Guid.NewGuid() : options.GUID;
            Description = options.Description; Visible = options.Visible; UserModifiable = options.UserModifiable;
            HideWhenNoValue = options.HideWhenNoValue; OwnerGroup = ownerGroup;
        }
        public Guid GUID { get; }
        public string Description { get; }
        public bool Visible { get; }
        public bool UserModifiable { get; }
        public bool HideWhenNoValue { get; }
        public DefinitionGroup OwnerGroup { get; }
    }
}
