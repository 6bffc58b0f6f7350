/*
 * Collects the wall, floor and ceiling instances of a Revit document and sorts them into finishing
 * categories by a text parameter read from each element's type. GetAllFinishingElement makes two
 * passes: first it wraps every instance in an ElTypeInfo, which keeps the type element and its
 * parameter value only when that value is one of the five values configured in Setting. It then
 * turns each matching item into a FinishingElement, which records the category, level and section.
 * Both passes show a progress window when there are more than 500 instances.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BriraRel
{
    public class HelperFinishingElement
    {
        /// <summary>
        /// Получение всех отделочных конструкций в проекте
        /// </summary>
        /// <param name="doc">Документ</param>
        /// <returns>Список отделочных элементов</returns>
        public static List<FinishingElement> GetAllFinishingElement(Document doc, Setting setting, bool showProgBar, string parSection)
        {
            List<FinishingElement> resultGet = new List<FinishingElement>();
            // Only these three categories are collected, so the column and unfinished-ceiling
            // values in Setting can only match wall, floor or ceiling instances whose type carries
            // that value.
            List<ElementFilter> elementFiltersOr = new List<ElementFilter>() { new ElementCategoryFilter(BuiltInCategory.OST_Walls),
            new ElementCategoryFilter(BuiltInCategory.OST_Floors),
            new ElementCategoryFilter(BuiltInCategory.OST_Ceilings)};
            LogicalOrFilter orFilter = new LogicalOrFilter(elementFiltersOr);
            List<Element> allElementIns = new FilteredElementCollector(doc)
                .WherePasses(orFilter)
                .WhereElementIsNotElementType()
                .ToElements().ToList();
            // These five values are the whitelist that ElTypeInfo checks, and the order of the
            // checks in the second pass decides which category each value maps to.
            List<string> ListValParameters = new List<string>() { setting.parWallTypeValue, setting.parFloorTypeValue,
            setting.parCeilingTypeValue, setting.parColumnsTypeValue, setting.parUnCeilingTypeValue};

            List<ElTypeInfo> allNoType = new List<ElTypeInfo>();
            //Отображение
            int i = 0;
            // With 1200 instances the window shows 500, 1000 and then 1200, because the final
            // element always forces an update.
            int codeEveryOperation = 500;// тут вывод каждый 500ый раз
            ProgressWindow f = null;
            // With 500 instances or fewer, no window is created and f stays null, so every
            // progress call below is skipped.
            if (allElementIns.Count() > codeEveryOperation)
            {
                f = new ProgressWindow(allElementIns.Count());
                f.SetPrefix(TR.GT("Обработка отделочных элементов "));
                f.Show();
            }

            foreach (Element item in allElementIns)
            {
                // The constructor always produces an object, so allNoType gets one entry per
                // instance, including those whose type value did not match (valPar left null).
                ElTypeInfo ei = new ElTypeInfo(item, ListValParameters, setting.parType);
                if (ei != null)
                    allNoType.Add(ei);
                i++;
                //Отображение
                if (f != null)
                {
                    if (i % codeEveryOperation == 0 || i == allElementIns.Count)
                    {
                        f.UpdateProgress(i);
                        // Pumps the Windows Forms message queue so the modeless progress window
                        // can repaint while this loop blocks the thread.
                        Application.DoEvents();
                    }
                }
            }
            //Закрываем окно
            if (f != null)
                f.Close();

            i = 0;
            f = null;
            // A fresh window is created for the analysis pass, sized by the instance count, which
            // equals the number of entries in allNoType.
            if (allElementIns.Count() > codeEveryOperation)
            {
                f = new ProgressWindow(allElementIns.Count());
                f.SetPrefix(TR.GT("Анализ отделочных элементов "));
                f.Show();
            }

            foreach (ElTypeInfo item in allNoType)
            {
                // The checks are independent ifs, not else-ifs: if two Setting values are equal,
                // the same element is added once for each matching category, and an item matching
                // none of them adds nothing.
                if (item.valPar == setting.parWallTypeValue)
                    resultGet.Add(new FinishingElement(item.el, TypeFinishing.Wall, item.elType, parSection));
                if (item.valPar == setting.parFloorTypeValue)
                    resultGet.Add(new FinishingElement(item.el, TypeFinishing.Floor, item.elType, parSection));
                if (item.valPar == setting.parCeilingTypeValue)
                    resultGet.Add(new FinishingElement(item.el, TypeFinishing.Ceiling, item.elType, parSection));
                if (item.valPar == setting.parColumnsTypeValue)
                    resultGet.Add(new FinishingElement(item.el, TypeFinishing.Column, item.elType, parSection));
                if (item.valPar == setting.parUnCeilingTypeValue)
                    resultGet.Add(new FinishingElement(item.el, TypeFinishing.UnCeiling, item.elType, parSection));

                i++;
                //Отображение
                if (f != null)
                {
                    // The last-item check uses the instance count, which equals allNoType's count
                    // because the first pass adds every wrapper.
                    if (i % codeEveryOperation == 0 || i == allElementIns.Count)
                    {
                        f.UpdateProgress(i);
                        Application.DoEvents();
                    }
                }
            }
            //Закрываем окно
            if (f != null)
                f.Close();


            return resultGet;

        }
    }

    /// <summary>
    /// Элемент отделки
    /// </summary>
    public class FinishingElement
    {
        /// <summary>
        /// Элемент отделки
        /// </summary>
        public Element elFinis { get; set; }
        /// <summary>
        /// Тип отделки (стены,пола,потолка)
        /// </summary>
        public TypeFinishing typeFinishing { get; set; }
        /// <summary>
        /// Уровень
        /// </summary>
        public string level { get; set; }
        /// <summary>
        /// Тип отделочного элемента
        /// </summary>
        public Element elType { get; set; }
        /// <summary>
        /// Раздел
        /// </summary>
        public string section { get; set; }

        /// <summary>
        /// Элемент отделки
        /// </summary>
        /// <param name="elFinis">Элемент отделки</param>
        /// <param name="typeFinishing">Тип отделки(стены,полы,потолка)</param>
        /// <param name="parSectionName">Имя параметра раздела</param>
        public FinishingElement(Element elFinis, TypeFinishing typeFinishing, Element elType, string parSectionName)
        {
            this.elFinis = elFinis;
            this.typeFinishing = typeFinishing;
            // The section defaults to an empty string, so it stays empty when no parameter name is
            // given or the element lacks that parameter.
            section = "";
            //уровни
            if (elFinis is Wall)
            {
                // Walls take their level from the base constraint, and floors and ceilings from
                // LEVEL_PARAM; AsValueString yields the level's display name, and level stays null
                // for any other element kind.
                Parameter par = elFinis.get_Parameter(Autodesk.Revit.DB.BuiltInParameter.WALL_BASE_CONSTRAINT);
                if (par != null)
                    level = elFinis.get_Parameter(Autodesk.Revit.DB.BuiltInParameter.WALL_BASE_CONSTRAINT).AsValueString();
            }
            if (elFinis is Floor || elFinis is Ceiling)
            {
                Parameter par = elFinis.get_Parameter(BuiltInParameter.LEVEL_PARAM);
                if (par != null)
                    level = elFinis.get_Parameter(BuiltInParameter.LEVEL_PARAM).AsValueString();
            }

            //раздел
            if (!string.IsNullOrEmpty(parSectionName))
            {
                // Looks the parameter up by name and uses the first match if several share that
                // name.
                Parameter parSe = elFinis.GetParameters(parSectionName).FirstOrDefault();
                if (parSe != null)
                    section = parSe.AsString();

            }

            this.elType = elType;
        }
    }

    public class ElTypeInfo
    {
        public Element el { get; set; }
        public Element elType { get; set; }

        public string valPar { get; set; }
        /// <summary>
        /// elType and valPar are set only when the instance has a type, that type has a parameter
        /// named parType, and its string value is in ListValParameters; otherwise both stay null
        /// while el is still set.
        /// </summary>
        public ElTypeInfo(Element el, List<string> ListValParameters, string parType)
        {
            this.el = el;
            // The type is resolved through the instance's own document, so instances from any
            // document work without passing the document separately.
            Element elTypeGet = el.Document.GetElement(el.GetTypeId());
            if (elTypeGet != null)
            {
                var par = elTypeGet.GetParameters(parType).FirstOrDefault();
                if (par != null)
                {
                    string valPar = par.AsString();
                    if (ListValParameters.Contains(valPar))
                    {
                        this.elType = elTypeGet;
                        this.valPar = valPar;
                    }
                }
            }
        }
    }
}
