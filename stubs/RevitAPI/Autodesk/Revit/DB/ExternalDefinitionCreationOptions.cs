// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ExternalDefinitionCreationOptions.
using System;

namespace Autodesk.Revit.DB
{
    public class ExternalDefinitionCreationOptions
    {
        public ExternalDefinitionCreationOptions(string name, ForgeTypeId dataType) { Name = name; Type = dataType; }
        public string Name { get; set; }
        public ForgeTypeId Type { get; set; }
        public Guid GUID { get; set; }
        public string Description { get; set; } = "";
        public bool Visible { get; set; } = true;
        public bool UserModifiable { get; set; } = true;
        public bool HideWhenNoValue { get; set; }
    }
}
