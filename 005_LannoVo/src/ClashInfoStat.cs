/*
 * Holds a name, a timestamp and a count as one mutable record, filled from the constructor's three
 * arguments.
 */
using System;

namespace LannoVo
{
    public class ClashInfoStat
    {
        public string nameCheck { get; set; }
        public DateTime dateTime { get; set; }
        public int count { get; set; }

        public ClashInfoStat(string nameCheck, DateTime dateTime, int count)
        {
            this.nameCheck = nameCheck;
            this.dateTime = dateTime;
            this.count = count;
        }
    }
}
