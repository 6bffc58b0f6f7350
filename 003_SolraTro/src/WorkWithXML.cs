/*
 * Stores all filters, conditions and check sets as one object, written to one XML file in a folder
 * with XmlSerializer. The file is always read and written whole: GetModelChecksDorriTia
 * deserializes it, and SaveXML overwrites it. Both go through GetFileXML, which first writes an
 * empty model if the file does not exist yet.
 */
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace SolraTro
{
    /// <summary>
    /// XmlSerializer needs the public parameterless constructors. The lists start empty, so a new
    /// file (or one without a list) reads back with empty lists, as callers expect.
    /// </summary>
    [System.Serializable]
    public class ModelChecksDorriTia
    {
        public List<RowFilterClass> ListFilters { get; set; }
        public List<RowFilterClass> ListConditions { get; set; }
        public List<CheckInfo> ListChecks { get; set; }

        public ModelChecksDorriTia()
        {
            ListFilters = new List<RowFilterClass>();
            ListConditions = new List<RowFilterClass>();
            ListChecks = new List<CheckInfo>();
        }
    }

    /// <summary>
    /// A named set of checks. The parameterless constructor, which XmlSerializer uses, leaves
    /// ListMappngChecks null until the list is assigned or read from the file.
    /// </summary>
    [System.Serializable]
    public class CheckInfo
    {
        public string nameCheck { get; set; }
        public List<MappngCheck> ListMappngChecks { get; set; }

        public CheckInfo(string nameCheck, List<MappngCheck> ListMappngChecks)
        {
            this.nameCheck = nameCheck;
            this.ListMappngChecks = ListMappngChecks;
        }

        public CheckInfo() { }
    }

    /// <summary>
    /// Links a filter in ListFilters and a condition in ListConditions by their names only. The
    /// lookups in HelperWithSetsChecks match those names exactly.
    /// </summary>
    [System.Serializable]
    public class MappngCheck
    {
        public string nameFilter { get; set; }
        public string nameCondition { get; set; }

        public MappngCheck(string nameFilter, string nameCondition)
        {
            this.nameFilter = nameFilter;
            this.nameCondition = nameCondition;
        }
        public MappngCheck() { }
    }
    public static class WorkWithXML
    {
        /// <summary>
        /// The file is kept at path + "\" + this name. For path C:\Proj that gives
        /// C:\Proj\DorriTiaModelChecks.xml.
        /// </summary>
        public static string nameFile = "DorriTiaModelChecks.xml";

        /// <summary>
        /// Because GetFileXML creates the file when it is missing, the stream always has a
        /// serialized model to read, and a fresh folder reads back as a model with empty lists.
        /// </summary>
        public static ModelChecksDorriTia GetModelChecksDorriTia(string path)
        {
            ModelChecksDorriTia allInfo = null;
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(ModelChecksDorriTia));
            string fileXml = GetFileXML(path);
            using (FileStream fs = new FileStream(fileXml, FileMode.OpenOrCreate))
            {
                allInfo = xmlSerializer.Deserialize(fs) as ModelChecksDorriTia;
                fs.Close();
            }
            return allInfo;
        }

        /// <summary>
        /// FileMode.Create truncates an existing file, so the file holds exactly the given model,
        /// and anything absent from it is gone.
        /// </summary>
        public static void SaveXML(string path, ModelChecksDorriTia allInfo)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(ModelChecksDorriTia));
            string fileXml = GetFileXML(path);

            using (FileStream fs = new FileStream(fileXml, FileMode.Create))
            {
                xmlSerializer.Serialize(fs, allInfo);
                fs.Close();
            }
        }
        /// <summary>
        /// Creating the file here with an empty model gives Deserialize a root element to read,
        /// which an empty new file would not have.
        /// </summary>
        public static string GetFileXML(string path)
        {
            string fileXml = path + "\\" + nameFile;
            if (!File.Exists(fileXml))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ModelChecksDorriTia));
                ModelChecksDorriTia nevProject = new ModelChecksDorriTia();
                using (FileStream fs = new FileStream(fileXml, FileMode.Create))
                {
                    xmlSerializer.Serialize(fs, nevProject);
                    fs.Close();
                }
            }
            return fileXml;
        }
    }
}
