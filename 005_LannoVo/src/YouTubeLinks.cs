using System.Collections.Generic;
namespace LannoVo
{
    // Ссылки на видео для formatWork 1 (HelpYouTubeVideos): те же ролики, что в VKLinks
    public static class YouTubeLinks
    {
        #region Общее

        public static List<string> Buy = new List<string>()
        {
            "https://www.shop.example/ru-shop",
            "https://www.shop.example/en-prices",
            "https://www.shop.example/sp-prices",
        };

        public static List<string> Telegram = new List<string>()
        {
            "https://chat.example/support_ru",
            "https://chat.example/support",
            "https://chat.example/support",
        };

        public static List<string> YouTube = new List<string>()
        {
            "https://videos.example/channel/main",
            "https://videos.example/en/featured",
            "https://videos.example/sp",
        };
        #endregion
        // ссылки на видео плагинов
        public static List<string> copySheet = new List<string>
        {
            "https://video.example/clip-244",
            "https://video.example/clip-244",
            "https://video.example/clip-244",
        };

        public static List<string> copyViews = new List<string>
        {
            "https://video.example/clip-242",
             "https://video.example/clip-242",
             "https://video.example/clip-242",
        };

        public static List<string> suffixPrefix = new List<string>
        {
             "https://video.example/clip-266",
             "https://video.example/clip-266",
             "https://video.example/clip-266",
        };

        public static List<string> findReplace = new List<string>()
        {
           "https://video.example/clip-249",
           "https://video.example/clip-249",
           "https://video.example/clip-249",
        };

        public static List<string> renumbering = new List<string>()
        {
           "https://video.example/clip-256",
           "https://video.example/clip-256",
           "https://video.example/clip-256",
        };

        public static List<string> contextFilter = new List<string>()
        {
           "https://video.example/clip-241",
            "https://video.example/clip-241",
             "https://video.example/clip-241",
        };

        public static List<string> copyFromFile = new List<string>()
        {
            "https://video.example/clip-243",
            "https://video.example/clip-243",
             "https://video.example/clip-243",
        };

        public static List<string> transferParameter = new List<string>()
        {
            "https://video.example/clip-255",
             "https://video.example/clip-255",
             "https://video.example/clip-255",
        };

        public static List<string> numberRoom = new List<string>()
        {
            "https://video.example/clip-251",
             "https://video.example/clip-251",
             "https://video.example/clip-251",
        };

        public static List<string> summParameter = new List<string>()
        {
            "https://video.example/clip-264",
             "https://video.example/clip-264",
             "https://video.example/clip-264",
        };

        public static List<string> writeId = new List<string>()
        {
            "https://video.example/clip-223",
             "https://video.example/clip-223",
             "https://video.example/clip-223",
        };

        public static List<string> writeWorkSet = new List<string>()
        {
            "https://video.example/clip-235",
             "https://video.example/clip-235",
             "https://video.example/clip-235",
        };

        public static List<string> numberLevel = new List<string>()
        {
            "https://video.example/clip-252",
             "https://video.example/clip-252",
             "https://video.example/clip-252",
        };

        public static List<string> draftViewLegend = new List<string>()
        {
            "https://video.example/clip-269",
             "https://video.example/clip-269",
             "https://video.example/clip-269",
        };

        public static List<string> freezeView = new List<string>()
        {
            "https://video.example/clip-234",
             "https://video.example/clip-234",
             "https://video.example/clip-234",
        };

        public static List<string> changeCrop = new List<string>()
        {
            "https://video.example/clip-258",
             "https://video.example/clip-258",
             "https://video.example/clip-258",
        };

        public static List<string> formatSheet = new List<string>()
        {
            "https://video.example/clip-267",
             "https://video.example/clip-267",
             "https://video.example/clip-267",
        };
        public static List<string> printPDF = new List<string>()
        {
            "https://video.example/clip-257",
             "https://video.example/clip-257",
             "https://video.example/clip-257",
        };

        public static List<string> alignViewports = new List<string>()
        {
            "https://video.example/clip-229",
             "https://video.example/clip-229",
             "https://video.example/clip-229",
        };

        public static List<string> alignSchedules = new List<string>()
        {
            "https://video.example/clip-228",
             "https://video.example/clip-228",
             "https://video.example/clip-228",
        };

        public static List<string> copyProperties = new List<string>()
        {
            "https://video.example/clip-245",
             "https://video.example/clip-245",
             "https://video.example/clip-245",
        };

        public static List<string> twod_threed_Axis = new List<string>()
        {
            "https://video.example/clip-219",
             "https://video.example/clip-219",
             "https://video.example/clip-219",
        };

        public static List<string> lengthLines = new List<string>()
        {
            "https://video.example/clip-232",
            "https://video.example/clip-232",
             "https://video.example/clip-232",
        };

        public static List<string> changeLevel = new List<string>()
        {
            "https://video.example/clip-236",
             "https://video.example/clip-236",
             "https://video.example/clip-236",
        };

        public static List<string> marksSchedule = new List<string>()
        {
            "https://video.example/clip-247",
             "https://video.example/clip-247",
             "https://video.example/clip-247",
        };

        public static List<string> excel = new List<string>()
        {
            "https://video.example/clip-226",
             "https://video.example/clip-226",
             "https://video.example/clip-226",
        };

        public static List<string> trimmingLevels = new List<string>()
        {
            "https://video.example/clip-253",
             "https://video.example/clip-253",
             "https://video.example/clip-253",
        };

        public static List<string> colorTabs = new List<string>()
        {
            "https://video.example/clip-250",
             "https://video.example/clip-250",
             "https://video.example/clip-250",
        };

        public static List<string> exportWord = new List<string>()
        {
             "https://video.example/clip-226",
             "https://video.example/clip-226",
             "https://video.example/clip-226",
        };

        public static List<string> exportDWG = new List<string>()
        {
             "https://video.example/clip-271",
             "https://video.example/clip-271",
             "https://video.example/clip-271",
        };

        public static List<string> listSchedules = new List<string>()
        {
            "https://video.example/clip-227",
             "https://video.example/clip-227",
             "https://video.example/clip-227",
        };

        public static List<string> spds = new List<string>()
        {
            "https://video.example/clip-262",
             "https://video.example/clip-262",
             "https://video.example/clip-262",
        };

        public static List<string> copyFilter = new List<string>()
        {
            "https://video.example/clip-246",
             "https://video.example/clip-246",
             "https://video.example/clip-246",
        };

        public static List<string> colorFilter = new List<string>()
        {
            "https://video.example/clip-268",
             "https://video.example/clip-268",
             "https://video.example/clip-268",
        };

        public static List<string> widthColumns = new List<string>()
        {
            "https://video.example/clip-270",
             "https://video.example/clip-270",
             "https://video.example/clip-270",
        };

        public static List<string> pinElements = new List<string>()
        {
             "https://video.example/clip-233",
             "https://video.example/clip-233",
             "https://video.example/clip-233",
        };



        public static List<string> scheduleForGOST = new List<string>()
        {
             "https://video.example/clip-263",
             "https://video.example/clip-263",
             "https://video.example/clip-263",
        };

        public static List<string> DorriTiaFamilies = new List<string>()
        {
             "https://video.example/clip-221",
             "https://video.example/clip-221",
             "https://video.example/clip-221",
        };


        public static List<string> notes = new List<string>()
        {
             "https://video.example/clip-260",
             "https://video.example/clip-260",
             "https://video.example/clip-260",
        };


        public static List<string> hotFamilies = new List<string>()
        {
             "https://video.example/clip-259",
             "https://video.example/clip-259",
             "https://video.example/clip-259",
        };


        public static List<string> managerDWG = new List<string>()
        {
             "https://video.example/clip-225",
             "https://video.example/clip-225",
             "https://video.example/clip-225",
        };


        public static List<string> whereView = new List<string>()
        {
             "https://video.example/clip-230",
             "https://video.example/clip-230",
             "https://video.example/clip-230",
        };


        public static List<string> superCopyAndMonitoring = new List<string>()
        {
             "https://video.example/clip-265",
             "https://video.example/clip-265",
             "https://video.example/clip-265",
        };

        public static List<string> managerOpenVies = new List<string>()
        {
             "https://video.example/clip-231",
             "https://video.example/clip-231",
             "https://video.example/clip-231",
        };

        public static List<string> parameterFromForm = new List<string>()
        {
             "https://video.example/clip-254",
             "https://video.example/clip-254",
             "https://video.example/clip-254",
        };

        public static List<string> saveAll = new List<string>()
        {
             "https://video.example/clip-261",
             "https://video.example/clip-261",
             "https://video.example/clip-261",
        };
        public static List<string> collision = new List<string>()
        {
            "https://video.example/playlist-2",
            "https://video.example/playlist-2",
            "https://video.example/playlist-2",
        };

        public static List<string> copySchedules = new List<string>()
        {
            "https://clips.example/clip-510",
             "https://clips.example/clip-510",
             "https://clips.example/clip-510",
        };
    }
}
