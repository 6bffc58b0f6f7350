/*
 * Builds a text history of a hole and stores it in a named parameter on the hole.
 * SettingWriteStory captures the form's checkboxes and checked lists. WriteParamMain filters the
 * hole's stories by the chosen actions and users, can keep only the last one, and joins the
 * selected fields of each entry.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorteVan
{
    public static class HelperWriteStoryInPar
    {
        public static void WriteParamMain(HoleInfoClass holeInfoClass,
            SettingWriteStory settingWriteStory, string nameParam)
        {
            List<StoryInfo> listStories = holeInfoClass.ListStories;
            // Stories are matched by the description text of their type, so ListActions must hold
            // those descriptions.
            listStories = listStories.Where(x => settingWriteStory.ListActions
            .Contains(x.typeStory.GetDescription())).ToList();

            listStories = listStories.Where(x => settingWriteStory.ListUsers
            .Contains(x.user)).ToList();

            // Skipping Count - 1 keeps only the final entry: with 5 stories, 4 are skipped.
            if (settingWriteStory.writeLastAction
                && listStories.Count > 0)
                listStories = listStories
                    .Skip(Math.Max(0, listStories.Count() - 1)).ToList();

            string str = "";

            foreach (StoryInfo item in listStories)
            {
                string date = item.date.ToString();
                string user = item.user;
                string rol = item.role;
                string description = item.description;

                string currStr = "";

                // Fields are appended in a fixed order (date, user, role, description), each
                // followed by a space.
                if (settingWriteStory.date) currStr = date + " ";
                if (settingWriteStory.nameUser) currStr = currStr + user + " ";
                if (settingWriteStory.rol) currStr = currStr + "(" + rol + ") ";
                if (settingWriteStory.description) currStr = currStr + description + " ";
                // Later entries are separated by "\n\r". An empty filtered list leaves str empty,
                // and that empty string still overwrites the parameter.
                if (string.IsNullOrEmpty(str)) str = currStr;
                else str = str + "\n\r" + currStr;
            }
            Parameter par = holeInfoClass.hole.GetParameters(nameParam).FirstOrDefault();
            // The value is written only if the hole has a parameter with this name.
            if (par != null) par.Set(str);
        }
    }

    public class SettingWriteStory
    {
        public bool date { get; set; }
        public bool nameUser { get; set; }
        public bool rol { get; set; }
        public bool description { get; set; }
        public bool writeLastAction { get; set; }
        public List<string> ListActions { get; set; }
        public List<string> ListUsers { get; set; }

        /// <summary>
        /// Copies the form's state once, so later changes on the form are not seen.
        /// </summary>
        public SettingWriteStory(FrmWriteInfoInParameter f3)
        {
            if (f3.chbxWriteDate.Checked) date = true; else date = false;
            if (f3.chbxNameUser.Checked) nameUser = true; else nameUser = false;
            if (f3.chbxRol.Checked) rol = true; else rol = false;
            if (f3.chbxdescription.Checked) description = true; else description = false;
            if (f3.chbxWriteLastAction.Checked) writeLastAction = true; else writeLastAction = false;
            ListActions = f3.chlbxActions.CheckedItems.Cast<string>().ToList();
            ListUsers = f3.chlbxUsers.CheckedItems.Cast<string>().ToList();
        }
    }
}
