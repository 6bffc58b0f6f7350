using System;

namespace PrisaVio
{
    public class Task
    {
        public int id { get; set; } = 0;
        public string guid { get; set; } = "";
        public string idelement { get; set; } = "";
        public string idview { get; set; } = "";
        public string coords { get; set; } = "";
        public string login { get; set; } = "";
        public string fio { get; set; } = "";
        public string comment { get; set; } = "";
        public DateTime? dcreate { get; set; } = DateTime.Now.Date;
        public string fioto { get; set; } = "";
        public DateTime? dend { get; set; } = DateTime.Now.Date;
        public string status { get; set; } = "";
        public int num { get; set; } = 0;

        public override string ToString()
        {
            return "id=" + id.ToString() + " guid = " + guid;
        }

    }
}
