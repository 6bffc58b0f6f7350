using System.IO;
using System.Linq;
using System.Windows;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;

namespace SolraTro
{
    // Вспомогательный класс для создания мэппингов параметров

    public static class HelpMappingTable
    {

        // Функция для распаршенного массива mapTableFromRevit получает список подкатегорий  

        public static List<MappingIfcClassesAndCat> GetMappingIfcClassesAndCat(UIApplication uiapp, ref int error)
        {

            List<MappingIfcClassesAndCat> ListMappingIfcClassesAndCat = new List<MappingIfcClassesAndCat>();

            string pathIfcMapClasses = uiapp.Application.ExportIFCCategoryTable;
            if ((string.IsNullOrEmpty(pathIfcMapClasses)) || (!File.Exists(pathIfcMapClasses)))
            {
                MessageBox.Show(TR.GT("Не был найден файл мэппинга категорий Revit и IFC, необходимо настроить его!"));
                error = 1;
                return ListMappingIfcClassesAndCat;
            }


            string[] readTextMapTable = File.ReadAllLines(pathIfcMapClasses);

            // Берем всю нужную информацию из File.ReadAllLines
            foreach (string rowMapTable in readTextMapTable)
            {
                if (!string.IsNullOrEmpty(rowMapTable) && rowMapTable.Length > 0 && rowMapTable[0] != '#')
                {
                    string[] splRowMapTable = rowMapTable.Split(new string[] { "\t\t" }, System.StringSplitOptions.None);
                    if ((splRowMapTable.Length > 1))
                    {
                        string nameCategoryRevit = splRowMapTable[0];
                        string nameCategoryIfc = splRowMapTable[1].Split(new string[] { "\t" }, System.StringSplitOptions.None).FirstOrDefault();

                        if (nameCategoryIfc.EndsWith("Type"))
                            nameCategoryIfc = nameCategoryIfc.Substring(0, nameCategoryIfc.Length - "Type".Length);

                        if (!string.IsNullOrEmpty(nameCategoryRevit) && !string.IsNullOrEmpty(nameCategoryIfc))
                            ListMappingIfcClassesAndCat.Add(new MappingIfcClassesAndCat(nameCategoryRevit, nameCategoryIfc));
                    }
                }
            }

            return ListMappingIfcClassesAndCat;
        }

        // Функция получения имени класса IFC для элемента

        public static string GetIfcClass(Element el, List<MappingIfcClassesAndCat> ListMappingIfcClassesAndCat, Document doc, List<Parameter> ListParIns)
        {
            string ifcClassName = "";

            if (el.Category.Id.ToString() == "-2000919")
                ifcClassName = "IfcStairFlight";
            if (el.Category.Id.ToString() == "-2000920")
                ifcClassName = "IfcSlab";

            string nameCat = el.Category.Name;
            MappingIfcClassesAndCat mappingIfcClassesAndCat = ListMappingIfcClassesAndCat.Where(x => x.nameRevitCat == nameCat).FirstOrDefault();
            if (mappingIfcClassesAndCat != null)
                ifcClassName = mappingIfcClassesAndCat.nameCatIfc;

            // Если заполнен параметр IfcExportAs, берем класс из него
            Parameter parExportAs = ListParIns.Where(x => x.Definition.Name == "IfcExportAs").FirstOrDefault();
            if (parExportAs != null)
            {
                string valuePar = parExportAs.AsString();
                if (!string.IsNullOrEmpty(valuePar))
                {
                    ifcClassName = valuePar;
                    return ifcClassName;
                }
            }

            return ifcClassName;
        }

        // Функция получения типа элемента IFC из параметра IfcExportType

        public static string GetIfcType(Element el, Document doc, List<Parameter> ListParIns)
        {
            string ifcType = "";

            Parameter parExportType = ListParIns.Where(x => x.Definition.Name == "IfcExportType").FirstOrDefault();
            if (parExportType != null)
            {
                string valuePar = parExportType.AsString();
                if (!string.IsNullOrEmpty(valuePar))
                {
                    ifcType = valuePar;
                    return ifcType;
                }
            }

            return ifcType;
        }
    }
}
