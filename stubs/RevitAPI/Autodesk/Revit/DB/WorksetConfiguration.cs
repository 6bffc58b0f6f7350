// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.WorksetConfiguration.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class WorksetConfiguration
    {
        public WorksetConfiguration() : this(WorksetConfigurationOption.OpenAllWorksets) { }
        public WorksetConfiguration(WorksetConfigurationOption option) { Option = option; }
        internal WorksetConfigurationOption Option { get; }
        internal readonly List<WorksetId> open = new List<WorksetId>();
        public void Open(IList<WorksetId> worksetIds) => open.AddRange(worksetIds);
        public void Close(IList<WorksetId> worksetIds) { foreach (WorksetId id in worksetIds) open.Remove(id); }
    }
}
