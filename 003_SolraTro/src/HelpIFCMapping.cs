using System.IO;
using System.Linq;
using System.Windows;
using System.Collections.Generic;

namespace SolraTro
{
    // Класс, где содержаться вспомогательные функции для анализа файла с файлом мэппинга

    public static class HelpIFCMapping
    {
        // Получаем список структур SetIFCParameters из файла pathToMappFile

        public static List<SetIFCParameters> GetListSetIFCParameters(string pathToMappFile, ref int error)
        {

            List<SetIFCParameters> ListSetIFCParameters = new List<SetIFCParameters>();

            if ((string.IsNullOrEmpty(pathToMappFile)) || (!File.Exists(pathToMappFile)))
            {
                MessageBox.Show(TR.GT("Не был найден файл мэппинга экспорта из Revit в IFC, необходимо добавить его в Excel!"));
                error = 1;
                return ListSetIFCParameters;
            }

            string[] ParameterSetsIfc = File.ReadAllLines(pathToMappFile);

            for (int i = 0; i < ParameterSetsIfc.Length; i++)
            {
                string rowInMapTxt = ParameterSetsIfc[i];

                if (!string.IsNullOrEmpty(rowInMapTxt) && rowInMapTxt.Length > 0 && rowInMapTxt[0] != '#')
                {
                    string[] splRowInMapTxt = rowInMapTxt.Split('\t');
                    if (splRowInMapTxt.Length > 3)
                    {
                        string vlPropertySet = splRowInMapTxt[0];
                        string namePropertySet = splRowInMapTxt[1];
                        string nameInstance = splRowInMapTxt[2];
                        string nameIfcClasses = splRowInMapTxt[3];
                        string typeIfc = "";
                        if (splRowInMapTxt.Length > 4)
                            typeIfc = splRowInMapTxt[4];

                        if (!string.IsNullOrEmpty(namePropertySet) && !string.IsNullOrEmpty(nameInstance) && !string.IsNullOrEmpty(nameIfcClasses) && vlPropertySet == "PropertySet:")
                        {

                            string[] arrayNameIfcClasses = nameIfcClasses.Split(',');
                            int nowPosition = i;

                            foreach (string it in arrayNameIfcClasses)
                            {

                                i = nowPosition;
                                string nameIfcClasse = it.Replace(" ", "");

                                SetIFCParameters setIFCParameters = new SetIFCParameters();
                                setIFCParameters.nameClassIfc = nameIfcClasse;
                                setIFCParameters.namePropertySet = namePropertySet;
                                setIFCParameters.nameInstance = nameInstance;
                                setIFCParameters.typeIfc = typeIfc;
                                setIFCParameters.ListMappingIfcPar = new List<MappingIfcPar>();

                                bool stopReadRow = false;
                                int currPosition = i + 1;

                                while (!stopReadRow)
                                {

                                    if (currPosition < ParameterSetsIfc.Length)
                                    {

                                        string rowMapParInMapTxt = ParameterSetsIfc[currPosition];
                                        string[] splRowMapParInMapTxt = rowMapParInMapTxt.Split('\t');

                                        if (splRowMapParInMapTxt.Length > 3)
                                        {

                                            string cur0 = splRowMapParInMapTxt[0];
                                            string cur1 = splRowMapParInMapTxt[1];
                                            string cur2 = splRowMapParInMapTxt[2];
                                            string cur3 = splRowMapParInMapTxt[3];

                                            if (string.IsNullOrEmpty(cur0) && !string.IsNullOrEmpty(cur3) && !string.IsNullOrEmpty(cur2) && !string.IsNullOrEmpty(cur1))
                                            {
                                                setIFCParameters.ListMappingIfcPar.Add(new MappingIfcPar(cur3, cur1, cur2));
                                                currPosition++;
                                            }
                                            else
                                                stopReadRow = true;
                                        }
                                        else
                                            stopReadRow = true;

                                        if (stopReadRow)
                                        {
                                            if (setIFCParameters.ListMappingIfcPar.Count != 0)
                                                ListSetIFCParameters.Add(setIFCParameters);
                                            i = currPosition - 1;
                                        }
                                    }
                                    else
                                    {
                                        stopReadRow = true;
                                        if (setIFCParameters.ListMappingIfcPar.Count != 0)
                                            ListSetIFCParameters.Add(setIFCParameters);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return ListSetIFCParameters;
        }

        // Функция, получения строки всех названий проверяемых параметров Revit

        public static List<string> ListParameters(List<SetIFCParameters> ListSetIFCParameters, string ifcClassName, string typeEl)
        {
            List<string> ListString = new List<string>();
            List<SetIFCParameters> ListSetIFCParametersForCurrIfcClass = ListSetIFCParameters.Where(x => x.nameClassIfc.ToUpper() == ifcClassName.ToUpper() && x.typeIfc.ToUpper() == typeEl.ToUpper()).Select(x => x).ToList();

            foreach (SetIFCParameters setIFCParameters in ListSetIFCParametersForCurrIfcClass)
            {
                ListString.AddRange(setIFCParameters.ListMappingIfcPar.Select(x => x.parRevit).ToList().ToArray());
            }

            ListString = ListString.Distinct().ToList();

            return ListString;
        }
    }
}
