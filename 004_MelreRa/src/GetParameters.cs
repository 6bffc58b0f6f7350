/*
 * Lists parameter names for Revit categories and family instances, filtered by storage or data
 * type, and turns category names into BuiltInCategory values through a static cache.
 * CategoryHelper fills that cache from a document on the first name lookup and keeps it for later
 * calls. The instance-based methods collect the non-type elements of the chosen categories and
 * keep only the names that every element carries. The category-based methods ask Revit for one
 * category's filterable parameters and filter them by spec type. The family methods read one
 * instance's parameters, optionally with its type's, and return sorted names with no duplicates.
 */
using System;
using System.Linq;
using System.Windows;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace MelreRa
{
    // Класс CategoryHelper предоставляет статические методы для работы с категориями элементов в документе Revit.
    public static class CategoryHelper
    {
        /// <summary>
        /// Stays null until FillListBuiltInCategory runs, then is shared by every later call
        /// whatever document is passed, so it reflects the document that filled it.
        /// </summary>
        public static List<BuiltInCategory> AllBuiltInCategory; // Список всех встроенных категорий

        // Метод FillListBuiltInCategory заполняет список категорий, проверяя, какие из них доступны в документе
        public static void FillListBuiltInCategory(Document doc)
        {
            // Replaces any earlier cache, so calling this again rebuilds the list for the given
            // document.
            AllBuiltInCategory = new List<BuiltInCategory>();

            var categories = Enum.GetValues(typeof(BuiltInCategory)).Cast<BuiltInCategory>(); // Получаем все категории

            foreach (var cat in categories)
            {
                // GetCategory can throw for some enum values; those values are skipped instead of
                // stopping the scan.
                try
                {
                    var category = Category.GetCategory(doc, cat); // Проверяем категорию в документе
                    if (category != null)
                        AllBuiltInCategory.Add(cat); // Добавляем категорию в список
                }
                catch { /* Игнорируем ошибки */ }
            }
        }

        // Метод GetBuiltInCategory позволяет получить категорию по имени
        public static BuiltInCategory GetBuiltInCategory(Document doc, string categoryName)
        {
            if (AllBuiltInCategory == null)
                FillListBuiltInCategory(doc); // Если список категорий пуст, заполняем его

            // Compares each cached category's Name with ==, so the match is exact and
            // case-sensitive; when nothing matches, FirstOrDefault yields
            // default(BuiltInCategory), the enum's zero value, and no error is raised.
            var BuiltInCategory = AllBuiltInCategory
                .Where(x => Category.GetCategory(doc, x)?.Name == categoryName) // Находим категорию по имени
                .FirstOrDefault();

            return BuiltInCategory;
        }
    }

    // Класс GetParameters отвечает за получение параметров из элементов
    public class GetParameters
    {
        // Метод для получения текстовых параметров для выбранных категорий
        public List<string> GetUniqTextParametersSelectCategoriesInstance(Document doc, List<BuiltInCategory> SelectCat)
        {
            // Создаем фильтр для выбранных категорий
            IList<ElementFilter> catFilters = new List<ElementFilter>();
            // Each category gets its own filter and the OR joins them, so an element passes if it
            // belongs to any of the selected categories.
            foreach (BuiltInCategory bic in SelectCat)
            {
                catFilters.Add(new ElementCategoryFilter(bic));  // Добавляем фильтр для каждой категории
            }

            // Применяем фильтр "ИЛИ"
            LogicalOrFilter catFilter = new LogicalOrFilter(catFilters);

            // Собираем все элементы, соответствующие фильтру
            IList<Element> ListElements = new FilteredElementCollector(doc)
                .WherePasses(catFilter)
                .WhereElementIsNotElementType()  // Исключаем типы
                .ToElements();

            // Список для хранения параметров
            List<string> listParam = new List<string>();
            int count = 0;  // Счетчик для первого элемента

            // Проходим по всем элементам и собираем параметры
            foreach (Element item in ListElements)
            {
                // Names of String-storage parameters on this element, each name kept once even
                // when several parameters share it.
                List<string> listParameters = new List<string>();

                foreach (Parameter param in item.Parameters)
                {
                    if (!listParameters.Contains(param.Definition.Name))
                    {
                        // Добавляем параметры только типа строки
                        if (param.StorageType == StorageType.String)
                        {
                            listParameters.Add(param.Definition.Name);
                        }
                    }
                }

                // Для первого элемента добавляем все параметры в основной список
                if (count == 0)
                {
                    // Only the first element seeds the result, so its parameter order becomes the
                    // order of the returned list.
                    foreach (string name in listParameters)
                    {
                        listParam.Add(name);
                    }
                }

                // From here on count stays 1, so the check below runs for every element, including
                // the first, where it removes nothing.
                count = 1;
                if (count == 1)
                {
                    // Drops names this element lacks, which keeps the intersection over all
                    // elements: a first element with {Mark, Comments} and a second with {Comments}
                    // leave {Comments}. ToList iterates over a copy, so removing from listParam
                    // inside the loop is allowed.
                    foreach (string name in listParam.ToList())
                    {
                        if (!listParameters.Contains(name))
                        {
                            listParam.Remove(name);
                        }
                    }
                }
            }

            // Empty when no element matches or when the first element has no string parameters,
            // because names are added only from the first element.
            return listParam;
        }

        /// <summary>
        /// Same intersection as the text version, but a parameter qualifies by having the data type
        /// SpecTypeId.Area, not by its storage type.
        /// </summary>
        public List<string> GetUniqAreaParametersSelectCategoriesInstance(Document doc, List<BuiltInCategory> SelectCat)
        {
            IList<ElementFilter> catFilters = new List<ElementFilter>();
            foreach (BuiltInCategory bic in SelectCat)
            {
                catFilters.Add(new ElementCategoryFilter(bic));
            }

            LogicalOrFilter catFilter = new LogicalOrFilter(catFilters);

            IList<Element> ListElements = new FilteredElementCollector(doc)
                .WherePasses(catFilter)
                .WhereElementIsNotElementType()
                .ToElements();

            List<string> listParam = new List<string>();

            int count = 0;
            foreach (Element item in ListElements)
            {
                List<string> listParameters = new List<string>();
                foreach (Parameter param in item.Parameters)
                {
                    if (!listParameters.Contains(param.Definition.Name))
                    {
                        if (param.Definition.GetDataType() == SpecTypeId.Area)
                        {
                            listParameters.Add(param.Definition.Name);
                        }
                    }

                }
                if (count == 0)
                {
                    foreach (string name in listParameters)
                    {
                        listParam.Add(name);
                    }
                }
                count = 1;
                if (count == 1)
                {
                    foreach (string name in listParam.ToList())
                    {
                        if (!listParameters.Contains(name))
                        {
                            listParam.Remove(name);
                        }

                    }

                }

            }
            return listParam;
        }
        /// <summary>
        /// Passing a one-category list to GetFilterableParametersInCommon gives that category's
        /// filterable parameter ids, which are then split into built-in and ParameterElement ones;
        /// the result is sorted alphabetically.
        /// </summary>
        public List<string> GetTextParam(Document doc, BuiltInCategory bic)
        {

            List<string> TextParametrsList = new List<string>();
            List<ElementId> catids = new List<ElementId>();
            // get_Item finds the category in the document's category settings to get its
            // ElementId.
            catids.Add(doc.Settings.Categories.get_Item(bic).Id);
            List<ElementId> sharedParamIds = ParameterFilterUtilities.GetFilterableParametersInCommon(doc, catids).ToList();

            foreach (ElementId id in sharedParamIds)
            {
                // Negative ids are built-in parameters, which have no ParameterElement, so their
                // storage type is read from the document and their display label is used as the
                // name.
                if (id.Value < 0)
                {
                    BuiltInParameter bip = (BuiltInParameter)id.Value;
                    if (doc.get_TypeOfStorage(bip) == StorageType.String)
                        TextParametrsList.Add(LabelUtils.GetLabelFor(bip));
                }
                else
                {
                    // Non-negative ids are ParameterElements; the data type of the definition
                    // decides whether they are kept, and the element's Name is what gets listed.
                    ParameterElement elem = doc.GetElement(id) as ParameterElement;
                    if (elem.GetDefinition().GetDataType() == SpecTypeId.String.Text) TextParametrsList.Add(doc.GetElement(id).Name);
 

                }
            }
            TextParametrsList.Sort();
            return TextParametrsList;
        }
        /// <summary>
        /// Same lookup as GetTextParam, but it keeps only ParameterElement-based parameters whose
        /// data type is SpecTypeId.Number; built-in ids add nothing because their branch is empty.
        /// </summary>
        public List<string> GetDoubleParam(Document doc, BuiltInCategory bic)
        {

            List<string> NumberParametrsList = new List<string>();
            List<ElementId> catids = new List<ElementId>();
            catids.Add(doc.Settings.Categories.get_Item(bic).Id);
            List<ElementId> sharedParamIds = ParameterFilterUtilities.GetFilterableParametersInCommon(doc, catids).ToList();

            foreach (ElementId id in sharedParamIds)
            {
                if (id.Value < 0)
                {
                }
                else
                {
                    ParameterElement elem = doc.GetElement(id) as ParameterElement;
                    if (elem.GetDefinition().GetDataType() == SpecTypeId.Number) NumberParametrsList.Add(doc.GetElement(id).Name);


                }
            }
            NumberParametrsList.Sort();
            return NumberParametrsList;
        }
        /// <summary>
        /// Integer version: it keeps non-negative ids whose data type is SpecTypeId.Int.Integer.
        /// </summary>
        public List<string> GetIntegerParam(Document doc, BuiltInCategory bic)
        {

            List<string> IntegerParametrsList = new List<string>();
            List<ElementId> catids = new List<ElementId>();
            catids.Add(doc.Settings.Categories.get_Item(bic).Id);
            List<ElementId> sharedParamIds = ParameterFilterUtilities.GetFilterableParametersInCommon(doc, catids).ToList();

            foreach (ElementId id in sharedParamIds)
            {
                if (id.Value < 0)
                {
                }
                else
                {
                    ParameterElement elem = doc.GetElement(id) as ParameterElement;
                    if (elem.GetDefinition().GetDataType() == SpecTypeId.Int.Integer) IntegerParametrsList.Add(doc.GetElement(id).Name);


                }
            }
            IntegerParametrsList.Sort();
            return IntegerParametrsList;
        }

        /// <summary>
        /// Area version: it lists ParameterElement names whose data type is SpecTypeId.Area.
        /// </summary>
        public List<string> GetAreaParam(Document doc, BuiltInCategory bic)
        {

            List<string> AreaParametrsList = new List<string>();
            List<ElementId> catids = new List<ElementId>();
            catids.Add(doc.Settings.Categories.get_Item(bic).Id);
            List<ElementId> sharedParamIds = ParameterFilterUtilities.GetFilterableParametersInCommon(doc, catids).ToList();

            foreach (ElementId id in sharedParamIds)
            {
                if (id.Value < 0)
                {
                }
                else
                {
                    ParameterElement elem = doc.GetElement(id) as ParameterElement;
                    if (elem.GetDefinition().GetDataType() == SpecTypeId.Area) AreaParametrsList.Add(doc.GetElement(id).Name);


                }
            }
            AreaParametrsList.Sort();
            return AreaParametrsList;
        }
        /// <summary>
        /// Length version: it lists ParameterElement names whose data type is SpecTypeId.Length.
        /// </summary>
        public List<string> GetLengthParam(Document doc, BuiltInCategory bic)
        {

            List<string> LengthParametrsList = new List<string>();
            List<ElementId> catids = new List<ElementId>();
            catids.Add(doc.Settings.Categories.get_Item(bic).Id);
            List<ElementId> sharedParamIds = ParameterFilterUtilities.GetFilterableParametersInCommon(doc, catids).ToList();

            foreach (ElementId id in sharedParamIds)
            {
                
                if (id.Value < 0)
                {
                }
                else
                {
                    ParameterElement elem = doc.GetElement(id) as ParameterElement;
                    if (elem.GetDefinition().GetDataType() == SpecTypeId.Length) LengthParametrsList.Add(doc.GetElement(id).Name);


                }
            }
            LengthParametrsList.Sort();
            return LengthParametrsList;
        }

        /// <summary>
        /// Reads only the instance's own parameter set, not its type's, and returns each
        /// Length-typed parameter name once, sorted.
        /// </summary>
        public List<string> GetLengthParamFromFamily(Document doc, FamilyInstance fam)
        {
            List<string> LengthParametrsList = new List<string>();

           
           
            foreach (Parameter param in fam.Parameters)
            {
                // Several parameters can share a definition name; Contains keeps one entry per
                // name.
                if (!LengthParametrsList.Contains(param.Definition.Name))
                {
                    if (param.Definition.GetDataType() == SpecTypeId.Length)
                    {

                        LengthParametrsList.Add(param.Definition.Name);
                        
                    }
                }
            }

            LengthParametrsList.Sort();
            return LengthParametrsList;
        }
        /// <summary>
        /// Same pattern as the length version, for instance parameters with data type
        /// SpecTypeId.Number.
        /// </summary>
        public List<string> GetNumberParamFromFamily(Document doc, FamilyInstance fam)
        {
            List<string> NumberParametersList = new List<string>();

            foreach (Parameter param in fam.Parameters)
            {
                if (!NumberParametersList.Contains(param.Definition.Name))
                {
                    if (param.Definition.GetDataType() == SpecTypeId.Number)
                    {
                        NumberParametersList.Add(param.Definition.Name);
                    }
                }
            }

            NumberParametersList.Sort();
            return NumberParametersList;
        }
        /// <summary>
        /// Same pattern for instance parameters with data type SpecTypeId.String.Text.
        /// </summary>
        public List<string> GetTextParamFromFamily(Document doc, FamilyInstance fam)
        {
            List<string> TextParametersList = new List<string>();

            foreach (Parameter param in fam.Parameters)
            {
                if (!TextParametersList.Contains(param.Definition.Name))
                {
                    if (param.Definition.GetDataType() == SpecTypeId.String.Text)
                    {
                        TextParametersList.Add(param.Definition.Name);
                    }
                }
            }

            TextParametersList.Sort();
            return TextParametersList;
        }

        /// <summary>
        /// Returns the union of Length-typed parameter names from the instance and from its
        /// FamilySymbol, each listed once even when both define it, then sorted.
        /// </summary>
        public List<string> GetLengthParamFromFamilyInsAndType(Document doc, FamilyInstance fam)
        {
            List<string> LengthParametrsList = new List<string>();
            FamilySymbol fs;


            foreach (Parameter param in fam.Parameters)
            {
                if (!LengthParametrsList.Contains(param.Definition.Name))
                {
                    if (param.Definition.GetDataType() == SpecTypeId.Length)
                    {
                        LengthParametrsList.Add(param.Definition.Name);
                    }
                }
            }
            // Type parameters are scanned second, so a name already found on the instance is not
            // added again.
            fs = fam.Symbol;
            foreach (Parameter param in fs.Parameters)
            {
                if (!LengthParametrsList.Contains(param.Definition.Name))
                {
                    if (param.Definition.GetDataType() == SpecTypeId.Length)
                    {
                        LengthParametrsList.Add(param.Definition.Name);
                    }
                }
            }

            // Sorting after both passes means the order does not show whether a name came from the
            // instance or the type.
            LengthParametrsList.Sort();
            return LengthParametrsList;
        }
    }

}
