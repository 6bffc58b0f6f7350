using System;

namespace PrisaVio
{
    public class History
    {
        public int id { get; set; } = 0;
        public string user { get; set; } = "";
        public DateTime? dcreate { get; set; } = DateTime.Now.Date;
        public string comment { get; set; } = "";
        public int taskid { get; set; } = 0;

        public override string ToString()
        {
            return "id=" + id.ToString() + " comment = " + comment;
        }
    }
}
