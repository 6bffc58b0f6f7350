/*
 * Holds the link table that GetLink uses when formatWork is 2, with one public static list per
 * feature. Each list has three entries indexed by GetNumberLang (0, 1, 2). The fields are mutable
 * and read at call time, so a change made at runtime affects the next GetLink call.
 */
using System.Collections.Generic;

namespace SolraTro
{
    
        /// <summary>
        /// Field names here must match those in YouTubeLinks one for one, because GetLink has
        /// parallel switch blocks that name the same fields on both classes.
        /// </summary>
        public static class VKLinks
        {
        /// <summary>
        /// Buy, Telegram and YouTube hold the same entries as their namesakes in YouTubeLinks, so
        /// for these three names the result of GetLink does not depend on formatWork.
        /// </summary>
        public static List<string> Buy = new List<string> { "https://www.plugins-shop.example/ru-shop", "https://www.plugins-shop.example/en-prices", "https://www.plugins-shop.example/sp-prices" };//0 - ru, 1 - en, 2 - sp

        public static List<string> Telegram = new List<string> { "https://t.me/example_support_ru", "https://t.me/example_support", "https://t.me/example_support" };//0 - ru, 1 - en, 2 - sp

        public static List<string> YouTube = new List<string> { "https://www.youtube.com/channel/UCexampleChannelRu", "https://www.youtube.com/@example_en/featured", "https://www.youtube.com/@example_sp" };//0 - ru, 1 - en, 2 - sp

        /// <summary>
        /// From here on, each feature repeats one address in all three slots, so the language index
        /// changes nothing. The three slots must still exist, because an index of 1 or 2 on a
        /// shorter list throws ArgumentOutOfRangeException.
        /// </summary>
        public static List<string> ExportToIFC = new List<string> { "https://vk.com/video-100000000_100000343", "https://vk.com/video-100000000_100000343", "https://vk.com/video-100000000_100000343" };//0 - ru, 1 - en, 2 - sp

        public static List<string> ExportToNWC = new List<string> { "https://vk.com/video-100000000_100000342", "https://vk.com/video-100000000_100000342", "https://vk.com/video-100000000_100000342" };//0 - ru, 1 - en, 2 - sp


        /// <summary>
        /// Selected by the title "Выгрузка Lookup" in GetLink; the fields below are likewise
        /// reached through Russian titles rather than their own names.
        /// </summary>
        public static List<string> ReloadLookup = new List<string> { "https://vk.com/video-100000000_100000344", "https://vk.com/video-100000000_100000344", "https://vk.com/video-100000000_100000344" };//0 - ru, 1 - en, 2 - sp
        public static List<string> GroupingParameters = new List<string> { "https://vk.com/video-100000000_100000345", "https://vk.com/video-100000000_100000345", "https://vk.com/video-100000000_100000345" };//0 - ru, 1 - en, 2 - sp
        public static List<string> AddAndUpdateLinks = new List<string> { "https://vk.com/video-100000000_100000340", "https://vk.com/video-100000000_100000340", "https://vk.com/video-100000000_100000340" };//0 - ru, 1 - en, 2 - sp
        public static List<string> AddParameters = new List<string> { "https://vk.com/video-100000000_100000339", "https://vk.com/video-100000000_100000339", "https://vk.com/video-100000000_100000339" };//0 - ru, 1 - en, 2 - sp
        public static List<string> ReplaceParameters = new List<string> { "https://vk.com/video-100000000_100000333", "https://vk.com/video-100000000_100000333", "https://vk.com/video-100000000_100000333" };//0 - ru, 1 - en, 2 - sp

        public static List<string> ReplaceCategory = new List<string> { "https://vk.com/video-100000000_100000337", "https://vk.com/video-100000000_100000337", "https://vk.com/video-100000000_100000337" };//0 - ru, 1 - en, 2 - sp
        public static List<string> ChangeFont = new List<string> { "https://vk.com/video-100000000_100000336", "https://vk.com/video-100000000_100000336", "https://vk.com/video-100000000_100000336" };//0 - ru, 1 - en, 2 - sp
        public static List<string> CopyFromFamily = new List<string> { "https://vk.com/video-100000000_100000335", "https://vk.com/video-100000000_100000335", "https://vk.com/video-100000000_100000335" };//0 - ru, 1 - en, 2 - sp
        public static List<string> UpdateFiles = new List<string> { "https://vk.com/video-100000000_100000334", "https://vk.com/video-100000000_100000334", "https://vk.com/video-100000000_100000334" };//0 - ru, 1 - en, 2 - sp

        public static List<string> ReloadModels = new List<string> { "https://vk.com/video-100000000_100000341", "https://vk.com/video-100000000_100000341", "https://vk.com/video-100000000_100000341" };//0 - ru, 1 - en, 2 - sp
        public static List<string> CreateWorkSets = new List<string> { "https://vk.com/video-100000000_100000331", "https://vk.com/video-100000000_100000331", "https://vk.com/video-100000000_100000331" };//0 - ru, 1 - en, 2 - sp
        public static List<string> TypesAndParameters = new List<string> { "https://vk.com/video-100000000_100000332", "https://vk.com/video-100000000_100000332", "https://vk.com/video-100000000_100000332" };//0 - ru, 1 - en, 2 - sp


        /// <summary>
        /// ModelCheck and CheckMappingIFC lack the ru, en, sp note but are indexed the same way, so
        /// they too need all three slots.
        /// </summary>
        public static List<string> ModelCheck = new List<string> { "https://vk.com/video-100000000_100000405?list=ln-example1", "https://vk.com/video-100000000_100000405?list=ln-example1", "https://vk.com/video-100000000_100000405?list=ln-example1" };
        public static List<string> CheckMappingIFC = new List<string> { "https://vkvideo.ru/video-100000000_100000410?list=ln-example2", "https://vkvideo.ru/video-100000000_100000410?list=ln-example2", "https://vkvideo.ru/video-100000000_100000410?list=ln-example2" };
    }
    

}
