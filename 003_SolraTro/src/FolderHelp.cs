/*
 * Appends a trailing separator to a folder path unless one is already present: a forward slash
 * when the path contains "RSN", otherwise a backslash.
 */
using System;
using System.Linq;

namespace SolraTro
{
    public static class FolderHelp
    {
        public static string GetRightPath(string nameFilePath)
        {
            string pathFile = "";
            if (nameFilePath.Contains("RSN"))
            {
                if (!nameFilePath.EndsWith("/")) pathFile = nameFilePath + "/";
                else pathFile = nameFilePath;
            }
            else
            {
                if (!nameFilePath.EndsWith("\\"))
                {
                    pathFile = nameFilePath + @"\";
                    pathFile = pathFile.Replace("\\", @"\");
                }
                else pathFile = nameFilePath.Replace("\\", @"\");
            }

            return pathFile;
        }
    }
}
