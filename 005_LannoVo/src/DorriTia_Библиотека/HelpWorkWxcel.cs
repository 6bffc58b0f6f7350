using System;

namespace DorriTia_Библиотека
{
    /// <summary>
    /// Новая книга Excel для выгрузок (тело - как createDoc в FrmAnalyzeSpace части 004)
    /// </summary>
    public static class HelpWorkWxcel
    {
        /// <summary>
        /// Видимый Excel с книгой из одного листа; null, если Excel не запустился
        /// </summary>
        public static Microsoft.Office.Interop.Excel.Workbook createDoc()
        {
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Microsoft.Office.Interop.Excel.Workbook excelWorkbook = null;
            try
            {
                excelApp = new Microsoft.Office.Interop.Excel.Application();
                // Excel остаётся открытым и видимым: пользователь сам сохраняет или закрывает книгу
                excelApp.Visible = true;
                excelWorkbook = excelApp.Workbooks.Add(1);
            }
            catch (Exception)
            {
                Console.Write(LannoVo.TR.GT("Ошибка создания файла Excel!"));
            }
            return excelWorkbook;
        }
    }
}
