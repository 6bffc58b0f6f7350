using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using ElriBex;

namespace Torrefen
{
    /// <summary>
    /// Коды лицензии, при которых команда работает
    /// </summary>
    public enum LicStatus
    {
        Valid = 1,
        Group = 2,
        Block = 3
    }

    /// <summary>
    /// Проверка лицензии модуля
    /// </summary>
    public static class LicWorker
    {
        /// <summary>
        /// Дней до конца пробного периода (пробный период здесь не выдаётся)
        /// </summary>
        public static int countDaysTrial = 0;

        // модуль последней проверки: GetLic и SaveLic работают с его файлом ключа
        private static string module = "";

        /// <summary>
        /// Файл офлайн-ключа модуля: RevitLic + суффикс модуля (как у cdata/gendata в Runner)
        /// </summary>
        public static string FLicName
        {
            get
            {
                switch (module)
                {
                    case "BriraRel": return "RevitLicAR.lic";
                    case "DorriTia_Bim": return "RevitLicBim.lic";
                    case "MelreRa": return "RevitLicIOS.lic";
                    case "TorteVan": return "RevitLicHole.lic";
                    default: return Constant.LicWorker_FLicName;
                }
            }
        }

        private static string FLicPath => Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + Constant.DorriTiaSubDir + "\\" + FLicName;

        /// <summary>
        /// 1 - офлайн-ключ, 2 - интернет-лицензия, 3 - серверная лицензия, -1 - пробная, 0 - лицензии нет
        /// </summary>
        public static int IsLicValid(string Module)
        {
            module = Module;
            // офлайн-ключ этого компьютера, срок не истёк
            if (GetKeyDate(GetLic()) >= DateTime.Now.Date)
                return 1;
            // интернет-лицензия модуля, срок не истёк
            List<InetData> list = new List<InetData>();
            string user = "", password = "";
            InetLic.GetLicData(list, Module, ref user, ref password);
            if (list.Exists(d => InetLic.GetLicDate(d.Data, d.secData, Module) >= DateTime.Now.Date))
                return 2;
            // лицензия выдана сервером лицензий
            if (LocLic.GetLicStatus(Module) == 1)
                return 3;
            return 0;
        }

        /// <summary>
        /// Код запроса офлайн-лицензии для этого компьютера
        /// </summary>
        public static string GetKod()
        {
            return UniqueID.GetUniqID();
        }

        /// <summary>
        /// Сохранённый офлайн-ключ (первая строка файла ключа)
        /// </summary>
        public static string GetLic()
        {
            return File.Exists(FLicPath) ? File.ReadLines(FLicPath).FirstOrDefault() ?? "" : "";
        }

        /// <summary>
        /// Сохранить офлайн-ключ: 1 - сохранён; -1 - ключ не этого компьютера или срок истёк; -2 - ошибка записи
        /// </summary>
        public static int SaveLic(string key)
        {
            if (GetKeyDate(key) < DateTime.Now.Date)
                return -1;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(FLicPath));
                File.WriteAllText(FLicPath, key);
                return 1;
            }
            catch
            {
                return -2;
            }
        }

        public static string ReverseString(string s)
        {
            char[] arr = s.ToCharArray();
            Array.Reverse(arr);
            return new string(arr);
        }

        /// <summary>
        /// Срок офлайн-ключа: данные ключа - код компьютера и дата ддММгггг (как читает FActivateN);
        /// ключ другого компьютера или нечитаемый - DateTime.MinValue
        /// </summary>
        private static DateTime GetKeyDate(string key)
        {
            string data = DataDE.GetData(key);
            string uniqID = UniqueID.GetUniqID();
            if (!data.StartsWith(uniqID))
                return DateTime.MinValue;
            string sdate = data.Substring(uniqID.Length).Replace("-", "").Replace(".", "").Replace(",", "");
            DateTime date;
            if (sdate.Length < 8 || !DateTime.TryParseExact(sdate.Substring(0, 8), "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return DateTime.MinValue;
            return date;
        }
    }
}
