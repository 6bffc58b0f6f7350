/*
 * Holds the link table GetLink uses when formatWork is 1, with one public static list per feature.
 * Entries follow ru, en, sp order to match the index from GetNumberLang. A GetLan code other than
 * RU, EN or SP maps to index 0, so the first entry of each list is the fallback for unknown
 * languages.
 */
using System.Collections.Generic;

namespace SolraTro
{

    /// <summary>
    /// Keep the field set in step with VKLinks: GetLink's two switch blocks name the same fields,
    /// and removing one here breaks compilation there.
    /// </summary>
    public static class YouTubeLinks
    {
        /// <summary>
        /// Buy, Telegram and YouTube are identical to their VKLinks counterparts. In Telegram the
        /// en and sp slots share one entry, so both languages reach the same address.
        /// </summary>
        public static List<string> Buy = new List<string>{"https://www.plugins-shop.example/ru-shop",
            "https://www.plugins-shop.example/en-prices",
            "https://www.plugins-shop.example/sp-prices"};//0 - ru, 1 - en, 2 - sp

        public static List<string> Telegram = new List<string> { "https://t.me/example_support_ru" , "https://t.me/example_support", "https://t.me/example_support" };//0 - ru, 1 - en, 2 - sp

        public static List<string> YouTube = new List<string> { "https://www.youtube.com/channel/UCexampleChannelRu",
            "https://www.youtube.com/@example_en/featured",
            "https://www.youtube.com/@example_sp" };//0 - ru, 1 - en, 2 - sp

        /// <summary>
        /// Unlike VKLinks, each feature list from here through TypesAndParameters has a separate
        /// entry per language, so the index chosen by GetNumberLang selects different videos. Only
        /// the ru entries carry an extra channel query parameter.
        /// </summary>
        public static List<string> ExportToIFC = new List<string> { "https://www.youtube.com/watch?v=video01ru&ab_channel=Example_RU", "https://www.youtube.com/watch?v=video01en", "https://www.youtube.com/watch?v=video01sp" };//0 - ru, 1 - en, 2 - sp

        public static List<string> ExportToNWC = new List<string> { "https://www.youtube.com/watch?v=video02ru&ab_channel=Example_RU", "https://www.youtube.com/watch?v=video02en", "https://www.youtube.com/watch?v=video02sp" };//0 - ru, 1 - en, 2 - sp

        /// <summary>
        /// Reached in GetLink through the Russian title "Выгрузка Lookup", not through its own
        /// name.
        /// </summary>
        public static List<string> ReloadLookup = new List<string> { "https://www.youtube.com/watch?v=video03ru&ab_channel=Example_RU", "https://www.youtube.com/watch?v=video03en", "https://www.youtube.com/watch?v=video03sp" };//0 - ru, 1 - en, 2 - sp

        public static List<string> GroupingParameters = new List<string> { "https://www.youtube.com/watch?v=video04ru&ab_channel=Example_RU", "https://www.youtube.com/watch?v=video04en", "https://www.youtube.com/watch?v=video04sp" };//0 - ru, 1 - en, 2 - sp

        public static List<string> AddAndUpdateLinks = new List<string> { "https://www.youtube.com/watch?v=video05ru&ab_channel=Example_RU", "https://www.youtube.com/watch?v=video05en", "https://www.youtube.com/watch?v=video05sp" };//0 - ru, 1 - en, 2 - sp

        public static List<string> AddParameters = new List<string> { "https://www.youtube.com/watch?v=video06ru&ab_channel=Example_RU", "https://www.youtube.com/watch?v=video06en", "https://www.youtube.com/watch?v=video06sp" };//0 - ru, 1 - en, 2 - sp

        public static List<string> ReplaceParameters = new List<string> { "https://www.youtube.com/watch?v=video07ru&ab_channel=Example_RU", "https://www.youtube.com/watch?v=video07en", "https://www.youtube.com/watch?v=video07sp" };//0 - ru, 1 - en, 2 - sp

        /// <summary>
        /// ReplaceCategory is chosen by "Изменить категорию" and ChangeFont by "Изменить шрифт".
        /// Both must keep three entries, since GetNumberLang can return 2.
        /// </summary>
        public static List<string> ReplaceCategory = new List<string> { "https://www.youtube.com/watch?v=video08ru&ab_channel=Example_RU", "https://www.youtube.com/watch?v=video08en", "https://www.youtube.com/watch?v=video08sp" };//0 - ru, 1 - en, 2 - sp
        public static List<string> ChangeFont = new List<string> { "https://www.youtube.com/watch?v=video09ru&ab_channel=Example_RU", "https://www.youtube.com/watch?v=video09en", "https://www.youtube.com/watch?v=video09sp" };//0 - ru, 1 - en, 2 - sp

        public static List<string> CopyFromFamily = new List<string> { "https://www.youtube.com/watch?v=video10ru&ab_channel=Example_RU", "https://www.youtube.com/watch?v=video10en", "https://www.youtube.com/watch?v=video10sp" };//0 - ru, 1 - en, 2 - sp
        public static List<string> UpdateFiles = new List<string> { "https://www.youtube.com/watch?v=video11ru&ab_channel=Example_RU", "https://www.youtube.com/watch?v=video11en", "https://www.youtube.com/watch?v=video11sp" };//0 - ru, 1 - en, 2 - sp

        public static List<string> ReloadModels = new List<string> { "https://www.youtube.com/watch?v=video12ru&ab_channel=Example_RU", "https://www.youtube.com/watch?v=video12en", "https://www.youtube.com/watch?v=video12sp" };//0 - ru, 1 - en, 2 - sp
        public static List<string> CreateWorkSets = new List<string> { "https://www.youtube.com/watch?v=video13ru&ab_channel=Example_RU", "https://www.youtube.com/watch?v=video13en", "https://www.youtube.com/watch?v=video13sp" };//0 - ru, 1 - en, 2 - sp
        public static List<string> TypesAndParameters = new List<string> { "https://www.youtube.com/watch?v=video14ru&ab_channel=Example_RU", "https://www.youtube.com/watch?v=video14en", "https://www.youtube.com/watch?v=video14sp" };//0 - ru, 1 - en, 2 - sp


        /// <summary>
        /// ModelCheck and CheckMappingIFC repeat one address in all three slots, so every language
        /// gets the same video. ModelCheck is selected by the title "Проверка параметров".
        /// </summary>
        public static List<string> ModelCheck = new List<string> { "https://www.youtube.com/watch?v=video15&feature=youtu.be", "https://www.youtube.com/watch?v=video15&feature=youtu.be", "https://www.youtube.com/watch?v=video15&feature=youtu.be" };

        public static List<string> CheckMappingIFC = new List<string> { "https://www.youtube.com/watch?v=video16", "https://www.youtube.com/watch?v=video16", "https://www.youtube.com/watch?v=video16" };
    }
}
