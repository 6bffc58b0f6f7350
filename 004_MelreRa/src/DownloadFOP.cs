/*
 * Returns a path in the TEMP folder to a text file, first downloading it from a URL built on Ini's
 * URL if it is not there yet; the language code picks which of two file names is used.
 */
using System;

namespace MelreRa
{
    public static class DownloadFOP
    {
        public static string DownloadFOPMain()
        {
            var temp = Environment.GetEnvironmentVariable("TEMP");

            // Only the exact string "RU" takes this branch; any other value, null included, takes
            // the else branch.
            if (new HT().GetLan() == "RU")
            {
                // The existence check reuses a file already in TEMP, so later calls skip the
                // download.
                if (!System.IO.File.Exists(temp + @"\ФОП2019.txt"))
                {
                    using (DownloadFile download = new DownloadFile())
                    {
                        Ini ini = new Ini();
                        download.Download(ini.URL + @"DorriTia\ФОП2019.txt", temp + @"\ФОП2019.txt");
                    }
                }
                return temp + @"\ФОП2019.txt";

            }

            else
            {
                if (!System.IO.File.Exists(temp + @"\FCP2019.txt"))
                {
                    using (DownloadFile download = new DownloadFile())
                    {
                        Ini ini = new Ini();
                        download.Download(ini.URL + @"DorriTia\FCP2019.txt", temp + @"\FCP2019.txt");
                    }
                }
                return temp + @"\FCP2019.txt";

            }

        }
    }
}
