/*
 * Keeps thirteen on/off column flags in Config, one key per flag built from the class name plus
 * the property name. The constructor reads every key, and SaveSettings writes the form's checkbox
 * states back under the same keys. The key spelling must match between the two, or saved values
 * are never read back.
 */
using GARDELIX;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TorteVan
{
    public class SettingVisionColumnsManager
    {
        /// <summary>
        /// Each flag is set only by the constructor from the stored value.
        /// </summary>
        public bool number { get; set; }
        public bool id { get; set; }
        public bool level { get; set; }
        public bool razdel { get; set; }
        public bool shape { get; set; }
        public bool host { get; set; }
        public bool size { get; set; }
        public bool agreeAr { get; set; }
        public bool agreeKr { get; set; }
        public bool agreeIos { get; set; }
        public bool lastDayeTime { get; set; }
        public bool lastUser { get; set; }
        public bool holeToDelete { get; set; }

        public SettingVisionColumnsManager()
        {
            Config config = new Config("");

            // Maps each key name to its property setter, so one loop can fill every flag.
            var properties = new Dictionary<string, Action<bool>>
            {
                { nameof(number), v => number = v },
                { nameof(id), v => id = v },
                { nameof(level), v => level = v },
                { nameof(razdel), v => razdel = v },
                { nameof(shape), v => shape = v },
                { nameof(host), v => host = v },
                { nameof(size), v => size = v },
                { nameof(agreeAr), v => agreeAr = v },
                { nameof(agreeKr), v => agreeKr = v },
                { nameof(agreeIos), v => agreeIos = v },
                { nameof(lastDayeTime), v => lastDayeTime = v },
                { nameof(lastUser), v => lastUser = v },
                { nameof(holeToDelete), v=>holeToDelete = v },
            };

            foreach (var key in properties.Keys)
            {
                // For example, the number flag uses the key "SettingVisionColumnsManagernumber". A
                // key that was never saved yields "1", so the flag starts true.
                string value = config.Read($"{nameof(SettingVisionColumnsManager)}{key}", "1");
                // Accepts "1" or "true" in any letter case after trimming. For example, " TRUE "
                // gives true, while "0", "yes" or null give false.
                bool boolValue = value?.Trim() == "1" || value?.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) == true;
                properties[key].Invoke(boolValue);
            }
        }

        /// <summary>
        /// Static and returns nothing, so existing instances keep their old flags; a new instance
        /// must be constructed to see what was saved.
        /// </summary>
        public static void SaveSettings(FrmClashSetting f1)
        {
            Config config = new Config("");

            // Массивы для упрощения работы
            var checkBoxes = new List<CheckBox>
            {
                f1.chbxNumber,
                f1.chbxId,
                f1.chbxLevel,
                f1.chbxRazdel,
                f1.chbxShape,
                f1.chbxHost,
                f1.chbxSize,
                f1.chbxAgreeAr,
                f1.chbxAgreeKr,
                f1.chbxAgreeIOS,
                f1.chbxLastDateTime,
                f1.chbxLastUser,
                f1.chbxHoleToDelete
            };

            // Paired with checkBoxes by index, so both lists must keep the same order.
            var propertyNames = new List<string>
            {
                nameof(number),
                nameof(id),
                nameof(level),
                nameof(razdel),
                nameof(shape),
                nameof(host),
                nameof(size),
                nameof(agreeAr),
                nameof(agreeKr),
                nameof(agreeIos),
                nameof(lastDayeTime),
                nameof(lastUser),
                nameof(holeToDelete)
            };

            // Every checkbox writes a key, storing "1" when checked and "0" otherwise.
            for (int i = 0; i < checkBoxes.Count; i++)
            {
                if (checkBoxes[i].Checked)
                    config.Write($"{nameof(SettingVisionColumnsManager)}{propertyNames[i]}", "1");
                else
                    config.Write($"{nameof(SettingVisionColumnsManager)}{propertyNames[i]}", "0");
            }

        }

        


    }
}
