// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.TableData.
namespace Autodesk.Revit.DB
{
    public class TableData
    {
        readonly ViewSchedule schedule;
        internal TableData(ViewSchedule schedule) { this.schedule = schedule; }
        public TableSectionData GetSectionData(SectionType sectionType) => new TableSectionData(schedule, sectionType);
        public TableSectionData GetSectionData(int section) => GetSectionData((SectionType)section);
    }
}
