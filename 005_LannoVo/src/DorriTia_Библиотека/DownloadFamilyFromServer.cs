using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace DorriTia_Библиотека
{
    /// <summary>
    /// Семейство DorriTia в документе: найденное по имени или скачанное с сайта (DorriTia\Families\раздел\имя.rfa) и загруженное
    /// </summary>
    public class DownloadFamilyFromServer
    {
        public Family GetOrDownloadFamily(Document doc, string nameFamily, string folder, Dictionary<string, string> pars = null, bool reload = false)
        {
            return GetOrDownloadFamily(doc, nameFamily, folder, pars, out bool _, reload);
        }

        /// <summary>
        /// isFind - семейство уже было в документе; reload - скачать и загрузить его заново.
        /// Карту параметров pars применяет вызывающая часть
        /// </summary>
        public Family GetOrDownloadFamily(Document doc, string nameFamily, string folder, Dictionary<string, string> pars, out bool isFind, bool reload)
        {
            Family family = new FilteredElementCollector(doc).OfClass(typeof(Family)).Cast<Family>().FirstOrDefault(x => x.Name == nameFamily);
            isFind = family != null;
            if (family != null && !reload)
                return family;
            string path = Path.Combine(Path.GetTempPath(), nameFamily + ".rfa");
            try
            {
                using (Torrefen.DownloadFile download = new Torrefen.DownloadFile())
                    download.Download(new Ini().URL + @"DorriTia\Families\" + folder + @"\" + nameFamily + ".rfa", path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(LannoVo.TR.GT("Не удалось скачать семейство ") + nameFamily + ": " + ex.Message);
                return family;
            }
            using (Transaction t = new Transaction(doc))
            {
                t.Start(LannoVo.TR.GT("Загрузка семейства ") + nameFamily);
                if (doc.LoadFamily(path, out Family loaded))
                    family = loaded;
                t.Commit();
            }
            return family;
        }
    }
}
