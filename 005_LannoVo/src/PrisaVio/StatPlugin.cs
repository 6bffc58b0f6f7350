using System;

namespace PrisaVio
{
    public class StatPlugin
    {
        public int id { get; set; } = 0;
        public string pluginname { get; set; } = "";
        public DateTime? dat { get; set; } = DateTime.Now.Date;
        public int cnt { get; set; } = 0;
    }
}
