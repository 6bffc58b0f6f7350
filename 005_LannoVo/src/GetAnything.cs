using Autodesk.Revit.DB;

namespace LannoVo
{
    /// <summary>
    /// Общий класс получения данных об элементах проекта (как GetAnything частей 004 и 006)
    /// </summary>
    public static class GetAnything
    {
        /// <summary>
        /// Имена параметров элементов выбранных категорий: общие для всех элементов (inAllElements) или у любого из них
        /// </summary>
        public static List<string> GetUniqParametersSelectCategories(Document doc, List<BuiltInCategory> SelectCat, List<StorageType> ListStorageType, bool type, bool inAllElements)
        {
            if (SelectCat.Count == 0) return new List<string>();
            IList<ElementFilter> ListFilter = SelectCat.Select(bic => (ElementFilter)new ElementCategoryFilter(bic)).ToList();
            List<Element> ListElements = new FilteredElementCollector(doc)
                .WherePasses(new LogicalOrFilter(ListFilter))
                .WhereElementIsNotElementType()
                .ToElements().ToList();
            return GetUniqParametersFromElements(ListElements, ListStorageType, type, inAllElements);
        }

        /// <summary>
        /// Имена параметров элементов: пересечение (inAllElements) или объединение по элементам, по NameComparer
        /// </summary>
        public static List<string> GetUniqParametersFromElements(List<Element> ListElements, List<StorageType> ListStorageType, bool type, bool inAllElements)
        {
            List<string> ListString = new List<string>();
            List<ElementParametersInfo> infos = ListElements.Select(x => GetElementParametersInfo(x, ListStorageType, type)).ToList();
            if (infos.Count != 0)
            {
                ListString = infos[0].ListParameters.Select(x => x.Definition.Name).ToList();
                for (int i = 1; i < infos.Count; i++)
                {
                    List<string> names = infos[i].ListParameters.Select(x => x.Definition.Name).ToList();
                    ListString = inAllElements ? ListString.Intersect(names).ToList() : ListString.Union(names).ToList();
                }
            }
            ListString = ListString.Distinct().ToList();
            ListString.Sort(new NameComparer());
            return ListString;
        }

        /// <summary>
        /// То же с параметрами типа, общие для всех элементов (как вариант части 004)
        /// </summary>
        public static List<string> GetUniqParametersSelectCategories(Document doc, List<BuiltInCategory> SelectCat, List<StorageType> ListStorageType)
        {
            return GetUniqParametersSelectCategories(doc, SelectCat, ListStorageType, true, true);
        }

        /// <summary>
        /// Все имена параметров экземпляра и типа у элементов категорий с этими именами
        /// </summary>
        public static List<string> GetAllParametersSelectCategories(Document doc, List<string> SelectCat)
        {
            return GetUniqParametersFromElements(ElementsOfCategories(doc, SelectCat), new List<StorageType>(), true, false);
        }

        /// <summary>
        /// Имена изменяемых текстовых параметров экземпляра и типа, общие для всех элементов категорий с этими именами (как в части 006)
        /// </summary>
        public static List<string> GetUniqTextParametersSelectCategoriesForWrite(Document doc, List<string> SelectCat)
        {
            List<string> res = null;
            foreach (Element el in ElementsOfCategories(doc, SelectCat))
            {
                List<string> names = GetElementParametersInfo(el, new List<StorageType> { StorageType.String }, true).ListParameters
                    .Where(x => !x.IsReadOnly).Select(x => x.Definition.Name).Distinct().ToList();
                res = res == null ? names : res.Intersect(names).ToList();
            }
            return res ?? new List<string>();
        }

        static List<Element> ElementsOfCategories(Document doc, List<string> SelectCat)
        {
            return new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements()
                .Where(x => x.Category != null && SelectCat.Contains(x.Category.Name)).ToList();
        }

        /// <summary>
        /// Параметры одного элемента нужных типов хранения (все, если список пуст), с параметрами типа (type)
        /// </summary>
        public static ElementParametersInfo GetElementParametersInfo(Element el, List<StorageType> ListStorageType, bool type)
        {
            List<Parameter> ListParametersElement = el.Parameters.Cast<Parameter>().Where(x => ListStorageType.Count == 0 || ListStorageType.Contains(x.StorageType)).ToList();
            Element el_type = type ? el.Document.GetElement(el.GetTypeId()) : null;
            if (el_type != null)
                ListParametersElement.AddRange(el_type.Parameters.Cast<Parameter>().Where(x => ListStorageType.Count == 0 || ListStorageType.Contains(x.StorageType)));
            return new ElementParametersInfo(el, ListParametersElement);
        }
    }
}
