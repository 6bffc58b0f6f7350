/*
 * Holds ten on/off switches that say which host categories (wall, floor, ceiling, roof, beam) are
 * processed for openings crossing them in the vertical and the horizontal projection. The
 * constructor loads each switch from a GARDELIX.Config store under a key made of "SettingCutcut"
 * plus the property name. The static WriteJournalSetting saves a full set back under the same
 * keys. Values are kept as the strings "Да" or "Нет", so the reader and the writer must use
 * identical key names for a saved choice to be read back.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Windows;
using System.Windows.Forms;

namespace TorteVan
{
    /// <summary>
    /// Класс, включающий в себя настройки для отверстий, пересекающих в вертикальной проекции и горизонтальной проекции (логические значения, true включена обработка, false - выключена обработка)
    /// </summary>
    public class SettingForCutting
    {
        /// <summary>
        /// Vertical-projection switches: true means openings crossing this category are processed.
        /// </summary>
        public bool cutVerWall { get; set; }
        public bool cutVerFloor { get; set; }
        public bool cutVerCeiling { get; set; }
        public bool cutVerRoof { get; set; }
        public bool cutVerBeam { get; set; }

        /// <summary>
        /// Horizontal-projection counterparts of the five switches above, stored under keys with
        /// "Gor" in place of "Ver".
        /// </summary>
        public bool cutGorWall { get; set; }
        public bool cutGorFloor { get; set; }
        public bool cutGorCeiling { get; set; }                        
        public bool cutGorRoof { get; set; }
        public bool cutGorBeam { get; set; }
        public SettingForCutting()
        {
            // Each Read passes "Да" as its second argument, and only a returned value exactly
            // equal to "Да" gives true. Any other text, including "Нет" or a differently cased
            // "да", turns the switch off.
            GARDELIX.Config myReg = new GARDELIX.Config("");
            string set = myReg.Read("SettingCutcutVerWall", "Да");
            if (set == "Да") cutVerWall = true;
            else cutVerWall = false;
            set = myReg.Read("SettingCutcutVerFloor", "Да");
            if (set == "Да") cutVerFloor = true;
            else cutVerFloor = false;
            set = myReg.Read("SettingCutcutVerCeiling", "Да");
            if (set == "Да") cutVerCeiling = true;
            else cutVerCeiling = false;
            set = myReg.Read("SettingCutcutVerRoof", "Да");
            if (set == "Да") cutVerRoof = true;
            else cutVerRoof = false;
            set = myReg.Read("SettingCutcutVerBeam", "Да");
            if (set == "Да") cutVerBeam = true;
            else cutVerBeam = false;

            set = myReg.Read("SettingCutcutGorWall", "Да");
            if (set == "Да") cutGorWall = true;
            else cutGorWall = false;
            set = myReg.Read("SettingCutcutGorFloor", "Да");
            if (set == "Да") cutGorFloor = true;
            else cutGorFloor = false;
            set = myReg.Read("SettingCutcutGorCeiling", "Да");
            if (set == "Да") cutGorCeiling = true;
            else cutGorCeiling = false;
            set = myReg.Read("SettingCutcutGorRoof", "Да");
            if (set == "Да") cutGorRoof = true;
            else cutGorRoof = false;
            set = myReg.Read("SettingCutcutGorBeam", "Да");
            if (set == "Да") cutGorBeam = true;
            else cutGorBeam = false;
        }

        /// <summary>
        /// Writes all ten switches in one call, each as "Да" for true or "Нет" for false, under the
        /// same keys the constructor reads, so a SettingForCutting built afterwards reflects these
        /// values. Every argument is required, so changing one switch means passing the current
        /// values of the other nine.
        /// </summary>
        public static void WriteJournalSetting(bool cutVerWall, bool cutVerFloor, bool cutVerCeiling, bool cutVerRoof, bool cutVerBeam,
            bool cutGorWall, bool cutGorFloor, bool cutGorCeiling, bool cutGorRoof, bool cutGorBeam)
        {
            GARDELIX.Config myReg = new GARDELIX.Config("");
            if (cutVerWall) myReg.Write("SettingCutcutVerWall", "Да");
            else myReg.Write("SettingCutcutVerWall", "Нет");
            if (cutVerFloor) myReg.Write("SettingCutcutVerFloor", "Да");
            else myReg.Write("SettingCutcutVerFloor", "Нет");
            if (cutVerCeiling) myReg.Write("SettingCutcutVerCeiling", "Да");
            else myReg.Write("SettingCutcutVerCeiling", "Нет");
            if (cutVerRoof) myReg.Write("SettingCutcutVerRoof", "Да");
            else myReg.Write("SettingCutcutVerRoof", "Нет");
            if (cutVerBeam) myReg.Write("SettingCutcutVerBeam", "Да");
            else myReg.Write("SettingCutcutVerBeam", "Нет");
            if (cutGorWall) myReg.Write("SettingCutcutGorWall", "Да");
            else myReg.Write("SettingCutcutGorWall", "Нет");
            if (cutGorFloor) myReg.Write("SettingCutcutGorFloor", "Да");
            else myReg.Write("SettingCutcutGorFloor", "Нет");
            if (cutGorCeiling) myReg.Write("SettingCutcutGorCeiling", "Да");
            else myReg.Write("SettingCutcutGorCeiling", "Нет");
            if (cutGorRoof) myReg.Write("SettingCutcutGorRoof", "Да");
            else myReg.Write("SettingCutcutGorRoof", "Нет");
            if (cutGorBeam) myReg.Write("SettingCutcutGorBeam", "Да");
            else myReg.Write("SettingCutcutGorBeam", "Нет");
        }
    }
}
