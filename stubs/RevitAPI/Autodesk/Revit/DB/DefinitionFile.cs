// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.DefinitionFile.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Autodesk.Revit.DB
{
    // Файл общих параметров в формате Revit (строки *META, *GROUP, *PARAM через табуляцию)
    public class DefinitionFile
    {
        static readonly Dictionary<string, ForgeTypeId> types = new Dictionary<string, ForgeTypeId>
        {
            ["TEXT"] = SpecTypeId.String.Text, ["LENGTH"] = SpecTypeId.Length, ["AREA"] = SpecTypeId.Area, ["VOLUME"] = SpecTypeId.Volume,
            ["ANGLE"] = SpecTypeId.Angle, ["INTEGER"] = SpecTypeId.Int.Integer, ["NUMBER"] = SpecTypeId.Number, ["YESNO"] = SpecTypeId.Boolean.YesNo,
            ["CURRENCY"] = SpecTypeId.Currency, ["IMAGE"] = SpecTypeId.Reference.Image
        };

        internal DefinitionFile(string filename)
        {
            Filename = filename;
            Groups = new DefinitionGroups(this);
            Dictionary<string, DefinitionGroup> ids = new Dictionary<string, DefinitionGroup>();
            foreach (string line in File.ReadAllLines(filename))
            {
                string[] f = line.Split('\t');
                if (f[0] == "GROUP" && f.Length > 2) ids[f[1]] = Groups.Add(f[2]);
                if (f[0] == "PARAM" && f.Length > 5 && ids.TryGetValue(f[5], out DefinitionGroup g))
                    g.Definitions.Add(new ExternalDefinitionCreationOptions(f[2], types.TryGetValue(f[3], out ForgeTypeId t) ? t : new ForgeTypeId(f[3]))
                    {
                        GUID = new Guid(f[1]), Visible = f.Length <= 6 || f[6] != "0", Description = f.Length > 7 ? f[7] : "",
                        UserModifiable = f.Length <= 8 || f[8] != "0", HideWhenNoValue = f.Length > 9 && f[9] == "1"
                    });
            }
        }
        public string Filename { get; }
        public DefinitionGroups Groups { get; }

        internal void Save()
        {
            StringBuilder sb = new StringBuilder("# This is a Revit shared parameter file.\r\n# Do not edit manually.\r\n*META\tVERSION\tMINVERSION\r\nMETA\t2\t1\r\n*GROUP\tID\tNAME\r\n");
            List<DefinitionGroup> groups = Groups.ToList();
            for (int i = 0; i < groups.Count; i++) sb.Append("GROUP\t" + (i + 1) + "\t" + groups[i].Name + "\r\n");
            sb.Append("*PARAM\tGUID\tNAME\tDATATYPE\tDATACATEGORY\tGROUP\tVISIBLE\tDESCRIPTION\tUSERMODIFIABLE\tHIDEWHENNOVALUE\r\n");
            for (int i = 0; i < groups.Count; i++)
                foreach (ExternalDefinition d in groups[i].Definitions.Cast<ExternalDefinition>())
                    sb.Append("PARAM\t" + d.GUID + "\t" + d.Name + "\t" + (types.FirstOrDefault(t => t.Value == d.GetDataType()).Key ?? d.GetDataType().TypeId) + "\t\t" + (i + 1)
                        + "\t" + (d.Visible ? 1 : 0) + "\t" + d.Description + "\t" + (d.UserModifiable ? 1 : 0) + "\t" + (d.HideWhenNoValue ? 1 : 0) + "\r\n");
            File.WriteAllText(Filename, sb.ToString(), Encoding.Unicode);
        }
    }
}
