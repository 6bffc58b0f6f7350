/*
 * Holds clash records as string fields and lists, in a shape meant to be serialized, plus a static
 * helper that builds the current user's display name. DorriTiaXML wraps a list of DorriTiaXMlClash
 * items. ColumnInfoDB pairs a column name with a storage type string. ConstantChash fills its
 * static name fields only when ConstantChashMain runs; until then they read as empty strings.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls;

namespace LannoVo
{
    public class ColumnInfoDB
    {
        public string nameColumn { get; set; }
        public string storageType { get; set; }


        public ColumnInfoDB(string nameColumn, string storageType)
        {
            this.nameColumn = nameColumn;
            this.storageType = storageType;
        }
    }



    [Serializable]
    public class DorriTiaXML
    {
        public List<DorriTiaXMlClash> ListDorriTiaXMlClash { get; set; }
        public DorriTiaXML(List<DorriTiaXMlClash> ListDorriTiaXMlClash)
        {
            this.ListDorriTiaXMlClash = ListDorriTiaXMlClash;
        }
        /// <summary>
        /// Public parameterless constructor, so serializers that need one can create instances
        /// before setting properties.
        /// </summary>
        public DorriTiaXML() { }
    }

    [Serializable]
    public class DorriTiaXMlClash
    {
        /// <summary>
        /// Lists start empty, so a parameterless-constructed clash never has null lists; the full
        /// constructor replaces them with whatever lists the caller passes.
        /// </summary>
        public List<string> ElementIds { get; set; } = new List<string>();
        public List<string> ElementCats { get; set; } = new List<string>();
        /// <summary>
        /// Point, distance, tolerance and the other values are kept as unparsed strings.
        /// </summary>
        public string point { get; set; }
        public string status { get; set; }
        public string nameFile { get; set; }
        public string distance { get; set; }
        public string tolerance { get; set; }
        public string numberClashNwc { get; set; }
        public string imagePath { get; set; }

        public List<string> Models { get; set; } = new List<string>();


        public DorriTiaXMlClash(List<string> elementIds, List<string> elementCats, string point, string status, string nameFile, string distance
            , string tolerance, string numberClashNwc, string imagePath, List<string> Models)
        {
            ElementIds = elementIds;
            ElementCats = elementCats;
            this.point = point;
            this.status = status;
            this.nameFile = nameFile;
            this.distance = distance;
            this.tolerance = tolerance;
            this.numberClashNwc = numberClashNwc;
            this.imagePath = imagePath;
            this.Models = Models;
        }
        public DorriTiaXMlClash() { }
    }

    public static class ConstantChash
    {
        public static string nameUserWindows = "";
        public static string dopName = "";
        public static string nameUser = "";

        /// <summary>
        /// Call once before reading nameUser, since the fields are only filled here.
        /// </summary>
        public static void ConstantChashMain()
        {

            nameUserWindows = Environment.UserName;
            GARDELIX.Config config = new GARDELIX.Config("");
            dopName = config.Read("ClashUserName", "");
            // An empty configured name falls back to the Windows user alone; otherwise both are
            // combined, e.g. "Checker" and "user1" give "Checker(user1)".
            if (string.IsNullOrEmpty(dopName))
                nameUser = nameUserWindows;
            else
                nameUser = dopName + "(" + nameUserWindows + ")";
        }
    }

}
