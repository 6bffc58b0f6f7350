/*
 * Resolves the help or contact link for a named plugin feature in the user's language. GetLink
 * picks a link table by formatWork: YouTubeLinks for 1 and VKLinks for 2. It then matches the
 * feature name and indexes the chosen list with the number from GetNumberLang. That number comes
 * from the code string returned by new HT().GetLan(), which is read again for every lookup.
 * GetCountry keeps the same string in yourCountry.
 */
using System.Linq;
using Autodesk.Revit.UI;

namespace SolraTro
{
    public static class HelpYouTubeVideos
    {

        /// <summary>
        /// Cached language code; empty means it has not been fetched yet, so GetCountry asks again.
        /// </summary>
        public static string yourCountry = "";

        /// <summary>
        /// Maps the language code to a list index: "RU" gives 0, "EN" 1, "SP" 2, and any other
        /// value, null included, falls back to 0. These indices match the three entries of each
        /// list in YouTubeLinks and VKLinks, so a new language needs a branch here and a fourth
        /// entry in every list.
        /// </summary>
        public static int GetNumberLang()
        {//НОМЕРА ЯЗЫКОВ НАЧИНАЯ С НУЛЯ
            var n = new HT().GetLan();
            if (n == "RU") return 0;
            else if (n == "EN") return 1;
            else if (n == "SP") return 2;
            else return 0;
        }
        public static string GetLink(string namePlugin, int formatWork)
        {
            // Runs first so yourCountry is set by the time a link is returned.
            GetCountry();

            // Добавляем проверку на formatWork
            if (formatWork == 1)
            {
                // Names are matched exactly and case-sensitively, so these English and Russian
                // titles must equal the strings callers pass. Example: "Export to IFC" with
                // formatWork 1 and a code of "SP" returns YouTubeLinks.ExportToIFC[2].
                switch (namePlugin)
                {
                    case "YouTube":
                        return YouTubeLinks.YouTube[GetNumberLang()];

                    case "Telegram":
                        return YouTubeLinks.Telegram[GetNumberLang()];

                    case "Buy":
                        return YouTubeLinks.Buy[GetNumberLang()];

                    case "Export to IFC":

                        return YouTubeLinks.ExportToIFC[GetNumberLang()];

                    case "Export to NWC":
                        return YouTubeLinks.ExportToNWC[GetNumberLang()];


                    // Several Russian titles map to fields with different names, such as this one
                    // to ReloadLookup and "Проверка параметров" to ModelCheck, so the field cannot
                    // be derived from the title.
                    case "Выгрузка Lookup":
                        return YouTubeLinks.ReloadLookup[GetNumberLang()];
                    case "Группировка параметров":
                        return YouTubeLinks.GroupingParameters[GetNumberLang()];
                    case "Добавить обновить связи":
                        return YouTubeLinks.AddAndUpdateLinks[GetNumberLang()];
                    case "Добавить параметры":
                        return YouTubeLinks.AddParameters[GetNumberLang()];
                    case "Замена параметров":
                        return YouTubeLinks.ReplaceParameters[GetNumberLang()];

                    case "Изменить категорию":
                        return YouTubeLinks.ReplaceCategory[GetNumberLang()];

                    case "Изменить шрифт":
                        return YouTubeLinks.ChangeFont[GetNumberLang()];

                    case "Копия из семейства":
                        return YouTubeLinks.CopyFromFamily[GetNumberLang()];

                    case "Обновить файлы":
                        return YouTubeLinks.UpdateFiles[GetNumberLang()];

                    case "Перегрузка моделей":
                        return YouTubeLinks.ReloadModels[GetNumberLang()];

                    case "Создать рабочие наборы":
                        return YouTubeLinks.CreateWorkSets[GetNumberLang()];

                    case "Типы и параметры":
                        return YouTubeLinks.TypesAndParameters[GetNumberLang()];

                    case "Проверка параметров":
                        return YouTubeLinks.ModelCheck[GetNumberLang()];

                    case "Проверка мэппинга IFC":
                        return YouTubeLinks.CheckMappingIFC[GetNumberLang()];

                }
            }
            // Every case above returns, so with formatWork 1 only an unmatched name reaches this
            // check, which then fails and falls through to the empty result.
            if (formatWork == 2)
            {
                switch (namePlugin)
                {
                    case "YouTube":
                        return VKLinks.YouTube[GetNumberLang()];

                    case "Telegram":
                        return VKLinks.Telegram[GetNumberLang()];

                    case "Buy":
                        return VKLinks.Buy[GetNumberLang()];

                    case "Export to IFC":

                        return VKLinks.ExportToIFC[GetNumberLang()];

                    case "Export to NWC":
                        return VKLinks.ExportToNWC[GetNumberLang()];


                    case "Выгрузка Lookup":
                        return VKLinks.ReloadLookup[GetNumberLang()];
                    case "Группировка параметров":
                        return VKLinks.GroupingParameters[GetNumberLang()];
                    case "Добавить обновить связи":
                        return VKLinks.AddAndUpdateLinks[GetNumberLang()];
                    case "Добавить параметры":
                        return VKLinks.AddParameters[GetNumberLang()];
                    case "Замена параметров":
                        return VKLinks.ReplaceParameters[GetNumberLang()];

                    case "Изменить категорию":
                        return VKLinks.ReplaceCategory[GetNumberLang()];

                    case "Изменить шрифт":
                        return VKLinks.ChangeFont[GetNumberLang()];

                    case "Копия из семейства":
                        return VKLinks.CopyFromFamily[GetNumberLang()];

                    case "Обновить файлы":
                        return VKLinks.UpdateFiles[GetNumberLang()];

                    case "Перегрузка моделей":
                        return VKLinks.ReloadModels[GetNumberLang()];

                    case "Создать рабочие наборы":
                        return VKLinks.CreateWorkSets[GetNumberLang()];

                    case "Типы и параметры":
                        return VKLinks.TypesAndParameters[GetNumberLang()];

                    case "Проверка параметров":
                        return VKLinks.ModelCheck[GetNumberLang()];

                    case "Проверка мэппинга IFC":
                        return VKLinks.CheckMappingIFC[GetNumberLang()];

                }
            }
            // Any formatWork other than 1 or 2, or a name not listed in the chosen block, yields
            // an empty string rather than an exception.
            return "";
        }

        /// <summary>
        /// Calls GetLan only while yourCountry is null or empty, so a non-empty code is fetched
        /// once per process and reused.
        /// </summary>
        public static void GetCountry()
        {
            if (string.IsNullOrEmpty(yourCountry))
            {
                yourCountry = new HT().GetLan();
            }
        }
    }
}
