/*
 * Holds per-parameter data in settable properties with no logic: a name, shared and instance
 * flags, a nullable GUID, a category list and two element references.
 */
using System;
using System.Collections.Generic;

using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using System.Windows.Forms;
using LannoVo;

namespace LannoVo
{
    public class ProjectParamInfo
    {
        public string Name { get; set; }
        public bool IsShared { get; set; }
        public Guid? Guid { get; set; }
        public bool IsInstance { get; set; }
        public IList<Category> Categories { get; set; }
        public SharedParameterElement Spe { get; set; }
        public ElementId ParameterElementId { get; set; }
    }
}
