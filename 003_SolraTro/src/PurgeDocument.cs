using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace SolraTro
{
    public static class PurgeDocument
    {
        /// <summary>
        /// Удаление неиспользуемых элементов модели. Проходы повторяются: после удаления одних
        /// элементов неиспользуемыми становятся другие (тип удален - освободился его материал)
        /// </summary>
        public static void Purge(Document doc)
        {
            ICollection<ElementId> unused = doc.GetUnusedElements(new HashSet<ElementId>());
            while (unused.Count > 0 && doc.Delete(unused).Count > 0)
                unused = doc.GetUnusedElements(new HashSet<ElementId>());
        }
    }
}
