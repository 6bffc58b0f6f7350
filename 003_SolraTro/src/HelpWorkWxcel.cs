using System;
using Excel = Microsoft.Office.Interop.Excel;

namespace SolraTro
{
    public static class HelpWorkWxcel
    {
        /// <summary>
        /// Новая книга Excel с одним листом в видимом окне; null, если Excel не запустился
        /// </summary>
        public static Excel.Workbook createDoc()
        {
            try
            {
                Excel.Application app = new Excel.Application();
                app.Visible = true;
                return app.Workbooks.Add(1);
            }
            catch (Exception)
            {
                Console.Write(TR.GT("Ошибка создания файла Excel!"));
                return null;
            }
        }
    }
}
