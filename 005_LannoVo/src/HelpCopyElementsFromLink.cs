using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace LannoVo
{
    /// <summary>
    /// Отбор элементов связи для копирования
    /// </summary>
    public static class HelpCopyElementsFromLink
    {
        /// <summary>
        /// Элементы связи с категорией и типом, ещё не скопированные с мониторингом; если задано имя параметра -
        /// только те, у которых значение параметра (экземпляра или типа) равно заданному
        /// </summary>
        public static IList<Element> GetAllValidElements(Document linkDoc, List<MappingElements> mappingElements, string nameParameter, string valueParameter)
        {
            List<string> copied = mappingElements.Select(x => x.linkElemId).ToList();
            return new FilteredElementCollector(linkDoc).WhereElementIsNotElementType().ToElements()
                .Where(x => x.Category != null && linkDoc.GetElement(x.GetTypeId()) != null && !copied.Contains(x.Id.ToString()))
                .Where(x => string.IsNullOrEmpty(nameParameter) || ValueOf(x.LookupParameter(nameParameter) ?? linkDoc.GetElement(x.GetTypeId()).LookupParameter(nameParameter)) == valueParameter)
                .ToList();
        }

        private static string ValueOf(Parameter p)
        {
            if (p == null) return null;
            return p.StorageType == StorageType.String ? p.AsString() ?? "" : p.AsValueString();
        }
    }
}
