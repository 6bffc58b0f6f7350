using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Diagnostics;

namespace SolraTro
{
    // Класс, где содержаться вспомогательные функции для формирования txt файла с отчетом о проверки

    public static class TxtHelpIfc
    {
        // Функция для формирования txt со всей информацией о проделанной проверке

        public static void WriteInfoAboutCheck(List<CheckResultIfc> ListElemForWork, string pathFolder, InfoAboutModelsForCheck model, bool openFile)
        {

            string splitTxt = "***";
            string pathTxt = pathFolder + "\\" + model.nameModel.Replace(".rvt", ".txt");

            using (StreamWriter sw = new StreamWriter(pathTxt))
            {
                sw.WriteLine(TR.GT("Имя модели:") + model.nameModel);
                sw.WriteLine(TR.GT("Имя вида:") + model.nameView);

                sw.WriteLine(TR.GT("Имя класса IFC") + splitTxt + TR.GT("Кол-во элементов") + splitTxt + TR.GT("Процент заполнения параметров %"));
                List<string> ListIfcClassNameDistinct = ListElemForWork.Select(x => x.ifcClassName).Distinct().ToList();
                ListIfcClassNameDistinct.Sort(new NameComparer());

                string message = "";
                foreach (string ifcClass in ListIfcClassNameDistinct)
                {
                    message = "";
                    if (!string.IsNullOrEmpty(ifcClass))
                        message = ifcClass;
                    else
                        message = TR.GT("Без класса");

                    List<CheckResultIfc> currListElem = ListElemForWork.Where(x => x.ifcClassName == ifcClass).Select(x => x).ToList();

                    message = message + splitTxt + Convert.ToString(currListElem.Count);

                    double totalPecFooled = currListElem.Select(x => x.percentFooled).ToList().Sum();
                    double resultFooledPercent = Math.Round(totalPecFooled / currListElem.Count, 1);

                    message = message + splitTxt + Convert.ToString(resultFooledPercent);
                    sw.WriteLine(message);
                }

                message = TR.GT("Итого");
                message = message + splitTxt + Convert.ToString(ListElemForWork.Count);

                double totalSumPercentFooled = ListElemForWork.Select(x => x.percentFooled).ToList().Sum();
                double totalResultFooledPercent = Math.Round(totalSumPercentFooled / ListElemForWork.Count, 1);

                message = message + splitTxt + Convert.ToString(totalResultFooledPercent);
                sw.WriteLine(message);

                List<CheckResultIfc> ListIdIfcClassNameNull = ListElemForWork.Where(x => string.IsNullOrEmpty(x.ifcClassName)).Select(x => x).ToList();
                if (ListIdIfcClassNameNull.Count != 0)
                {
                    message = TR.GT("Id элементов, для которых не был найден IfcClass");
                    message = message + splitTxt + string.Join(",", ListIdIfcClassNameNull.Select(x => x.id).ToList());
                    sw.WriteLine(message);
                }

                List<CheckResultIfc> ListIdIfcClassParIsNull = ListElemForWork.Where(x => ((x.AllParam.Count == 0) && !string.IsNullOrEmpty(x.ifcClassName))).Select(x => x).ToList();
                if (ListIdIfcClassParIsNull.Count != 0)
                {
                    message = TR.GT("Id элементов, для которых не был найден мэппинг параметров");
                    message = message + splitTxt + string.Join(",", ListIdIfcClassParIsNull.Select(x => x.id).ToList());
                    sw.WriteLine(message);
                }

                sw.WriteLine(TR.GT("Вывод информации по незаполненности параметров"));
                message = TR.GT("Имя класса IFC") + splitTxt + TR.GT("Имя параметра") + splitTxt + TR.GT("Кол-во элементов") + splitTxt + TR.GT("Id элементов");
                sw.WriteLine(message);

                List<CheckResultIfc> ListCheckResultIfc = ListElemForWork.Where(x => x.percentFooled != 100).Select(x => x).ToList();
                ListIfcClassNameDistinct = ListCheckResultIfc.Select(x => x.ifcClassName).Distinct().ToList();
                ListIfcClassNameDistinct.Sort(new NameComparer());

                foreach (string ifcClass in ListIfcClassNameDistinct)
                {

                    List<CheckResultIfc> filtCheckResultIfc = ListCheckResultIfc.Where(x => x.ifcClassName == ifcClass).Select(x => x).ToList();

                    List<string> ListParNoFill = new List<string>();
                    List<List<string>> NotFilledParameters = filtCheckResultIfc.Select(x => x.NotFilledParameters).ToList();
                    foreach (List<string> Notfil in NotFilledParameters)
                        ListParNoFill.AddRange(Notfil.ToArray());

                    ListParNoFill = ListParNoFill.Distinct().ToList();
                    ListParNoFill.Sort(new NameComparer());

                    foreach (string parName in ListParNoFill)
                    {
                        List<CheckResultIfc> filtOfParNameCheckResultIfc = filtCheckResultIfc.Where(x => x.NotFilledParameters.Contains(parName)).Select(x => x).ToList();

                        message = ifcClass + splitTxt + parName + splitTxt + Convert.ToString(filtOfParNameCheckResultIfc.Count) + splitTxt +
                                    string.Join(",", filtOfParNameCheckResultIfc.Select(x => x.id).ToList());
                        sw.WriteLine(message);
                    }


                }

                sw.Close();
            }

            // Запускаем, если требуется, файл с txt на которых написано все по проверке
            if (openFile)
            {
                try
                {
                    Process.Start("notepad.exe", pathTxt);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
