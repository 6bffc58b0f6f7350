/*
 * Adds shared parameters from a shared-parameter file to a family document, fills in their values,
 * and lists the document's model categories by label. AddParamToDocument takes an InfoParameterAdd
 * request and maps its group label to a group through the paired validGroups and validGroupsNames
 * lists. It then makes sure the family has a type, adds the matching external definition, and
 * writes either a per-type value or a formula, as valueType selects. GetListBuiltInCategory
 * returns category labels and fills the static ListBIC with the categories in the same order, so a
 * caller can pick a category by index. AddParamToDocument opens no transaction of its own, and
 * Revit requires one to be open for these family edits.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SolraTro
{
    public static class HelpAddParameters
    {
        /// <summary>
        /// Groups offered for new parameters. Entry i here pairs with entry i in validGroupsNames,
        /// and AddParamToDocument relies on that pairing to turn a label back into a group, so any
        /// entry must be added or removed at the same position in both lists.
        /// </summary>
        public static List<BuiltInParameterGroup> validGroups = new List<BuiltInParameterGroup>()
        {
            (BuiltInParameterGroup)(-5000161),
            (BuiltInParameterGroup)(-5000191),
            (BuiltInParameterGroup)(-5000145),
            (BuiltInParameterGroup)(-5000119),
            (BuiltInParameterGroup)(-5000103),
            (BuiltInParameterGroup)(-5000175),
            (BuiltInParameterGroup)(-5000101),
            (BuiltInParameterGroup)(-5000206),
            (BuiltInParameterGroup)(-5000174),
            (BuiltInParameterGroup)(-5000124),
            (BuiltInParameterGroup)(-5000125),
            (BuiltInParameterGroup)(-5000130),
            (BuiltInParameterGroup)(-5000129),
            (BuiltInParameterGroup)(-5000148),
            (BuiltInParameterGroup)(-5000211),
            (BuiltInParameterGroup)(-5000173),
            (BuiltInParameterGroup)(-5000104),
            (BuiltInParameterGroup)(-5000157),
            (BuiltInParameterGroup)(-5000100),
            (BuiltInParameterGroup)(-5000131),
            (BuiltInParameterGroup)(-5000143),
            (BuiltInParameterGroup)(-5000105),
            (BuiltInParameterGroup)(-5000113),
            (BuiltInParameterGroup)(-5000127),
            (BuiltInParameterGroup)(-5000126),
            (BuiltInParameterGroup)(-5000165),
            (BuiltInParameterGroup)(-5000212),
            BuiltInParameterGroup.INVALID,
            (BuiltInParameterGroup)(-5000187),
            (BuiltInParameterGroup)(-5000114),
            (BuiltInParameterGroup)(-5000159),
            (BuiltInParameterGroup)(-5000111),
            (BuiltInParameterGroup)(-5000213),
            (BuiltInParameterGroup)(-5000144),
            (BuiltInParameterGroup)(-5000216),
            (BuiltInParameterGroup)(-5000214),
            (BuiltInParameterGroup)(-5000214),
            (BuiltInParameterGroup)(-5000205),
            (BuiltInParameterGroup)(-5000160),
            (BuiltInParameterGroup)(-5000112),
            (BuiltInParameterGroup)(-5000128),
            (BuiltInParameterGroup)(-5000123),
            (BuiltInParameterGroup)(-5000149),
            (BuiltInParameterGroup)(-5000186),
            (BuiltInParameterGroup)(-5000218)
        };
        /// <summary>
        /// Display labels for validGroups, built once when the class is first used. The lookup in
        /// AddParamToDocument stops at the first index whose label equals the request's group text,
        /// so if two labels are equal the earlier position wins.
        /// </summary>
        public static List<string> validGroupsNames = new List<string>()
        {
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000161)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000191)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000145)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000119)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000103)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000175)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000101)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000206)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000174)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000124)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000125)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000130)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000129)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000148)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000211)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000173)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000104)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000157)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000100)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000131)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000143)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000105)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000113)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000127)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000126)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000165)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000212)),
            LabelUtils.GetLabelFor(BuiltInParameterGroup.INVALID),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000187)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000114)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000159)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000111)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000213)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000144)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000216)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000214)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000214)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000205)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000160)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000112)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000128)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000123)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000149)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000186)),
            LabelUtils.GetLabelFor((BuiltInParameterGroup)(-5000218))
        };
        /// <summary>
        /// The two accepted valueType strings. The first makes AddParamToDocument write the value
        /// into every family type, and the second assigns it as a formula. Any other text adds the
        /// parameter without setting a value.
        /// </summary>
        public static List<string> validTypesNames = new List<string>()
        {
            TR.GT("По типу"), TR.GT("Формула")
        };
        /// <summary>
        /// Adds one shared parameter described by infoParameterAdd to the family in _doc and sets
        /// its value. It does nothing visible if no definition in file has the requested name or if
        /// Revit rejects the add or the value.
        /// </summary>
        public static void AddParamToDocument(Document _doc, InfoParameterAdd infoParameterAdd, DefinitionFile file)
        {
            string nameParam = infoParameterAdd.name;
            string groupParamName = infoParameterAdd.group;
            // Fallback used when the group text matches no label, for example an empty or misspelt
            // group. The parameter is then added with this group value.
            BuiltInParameterGroup parameterGroup = (BuiltInParameterGroup)(-1);
            for (int i = 0; i < validGroups.Count; i++)
            {
                if (validGroupsNames[i] == groupParamName)
                {
                    parameterGroup = validGroups[i];
                    break;
                }
            }
            bool instanceParam = false;
            // True makes AddParameter create an instance parameter, and false a type parameter.
            if (infoParameterAdd.instanse) instanceParam = true;
            string valueParam = infoParameterAdd.value;
            bool typeAccept = false;
            FamilyTypeSet types = _doc.FamilyManager.Types;
            // A family with no types gets one named after the document title. types is read again
            // so that the value loop further down also sees the new type.
            if (types.Size == 0)
            {
                _doc.FamilyManager.NewType(_doc.Title);
                types = _doc.FamilyManager.Types;
            }

            // With a single type, that type is made current and, if its name is a single space,
            // renamed to the document title. RenameCurrentType acts on the current type, which is
            // why it has to be made current first.
            if (types.Size == 1)
            {
                foreach (FamilyType type in types)
                {
                    _doc.FamilyManager.CurrentType = type;
                    if (type.Name == " ") _doc.FamilyManager.RenameCurrentType(_doc.Title);
                }
            }
            // Searches every group of the shared-parameter file for a definition with the
            // requested name. The first definition that AddParameter accepts sets typeAccept,
            // which ends both loops. If AddParameter throws, the exception is dropped and the
            // search goes on.
            foreach (DefinitionGroup definition in file.Groups)
            {
                foreach (Definition definition1 in definition.Definitions)
                {
                    if (definition1.Name == nameParam)
                    {
                        // Fetches the definition again by name from the same group and casts it. A
                        // definition that is not external gives null here.
                        ExternalDefinition externalParamDef = definition.Definitions[nameParam] as ExternalDefinition;
                        try
                        {
                            FamilyParameter newFp = _doc.FamilyManager.AddParameter(externalParamDef, parameterGroup, instanceParam);
                            typeAccept = true;
                            break;
                        }
                        catch
                        {

                        }
                    }

                }
                if (typeAccept) break;
            }
            // Finds the family parameter by name, whether it was just added or was already there,
            // and sets the value on that one parameter only.
            foreach (FamilyParameter fp in _doc.FamilyManager.Parameters)
            {
                if (fp.Definition.Name == nameParam)
                {
                    try
                    {
                        string valueType = infoParameterAdd.valueType;
                        if (valueType == TR.GT("По типу"))
                        {
                            // CurrentType must be set before each write, because FamilyManager's
                            // Set and SetValueString write to the current type. After the loop the
                            // last type stays current.
                            foreach (FamilyType type in types)
                            {
                                // A non-string parameter gets the text parsed by SetValueString,
                                // for example a length written with its unit. A string parameter
                                // takes the text unchanged through Set.
                                if (fp.StorageType != StorageType.String)
                                {
                                    _doc.FamilyManager.CurrentType = type;
                                    _doc.FamilyManager.SetValueString(fp, valueParam);
                                }
                                else
                                {
                                    _doc.FamilyManager.CurrentType = type;
                                    _doc.FamilyManager.Set(fp, valueParam);
                                }
                            }
                        }

                        if (valueType == TR.GT("Формула"))
                        {
                            // A formula is set only where Revit allows one on this parameter.
                            // Storage types other than String, Double and Integer get nothing.
                            if (fp.CanAssignFormula)
                            {
                                if (fp.StorageType == StorageType.String)
                                {
                                    // The test is a substring match, so any text containing if or
                                    // size_lookup, such as Modified, goes in as a formula
                                    // expression. Any other text is wrapped in double quotes so it
                                    // becomes a string literal; for example, abc becomes "abc".
                                    if (valueParam.Contains("if") || valueParam.Contains("size_lookup")) _doc.FamilyManager.SetFormula(fp, valueParam ?? "");
                                    else _doc.FamilyManager.SetFormula(fp, "\"" + valueParam + "\"");

                                }
                                if (fp.StorageType == StorageType.Double)
                                {
                                    // Clears any existing formula before assigning the new one.
                                    _doc.FamilyManager.SetFormula(fp, null);
                                    _doc.FamilyManager.SetFormula(fp, valueParam);
                                }
                                if (fp.StorageType == StorageType.Integer)
                                {
                                    _doc.FamilyManager.SetFormula(fp, null);
                                    _doc.FamilyManager.SetFormula(fp, valueParam);
                                }
                            }
                        }
                    }
                    catch
                    {

                    }


                    // Stops after the first parameter with the requested name, even when setting
                    // its value threw.
                    break;
                }
            }
        }

        /// <summary>
        /// Filled by GetListBuiltInCategory and null until that runs. Entry i matches entry i of
        /// the names list that the call returned.
        /// </summary>
        public static List<BuiltInCategory> ListBIC;
        public static List<string> GetListBuiltInCategory(Document doc)
        {
           
            List<string> names = new List<string>();
            List<BuiltInCategory> cs = new List<BuiltInCategory>();
            List<BuiltInCategory> list = new List<BuiltInCategory>();
            // Walks every BuiltInCategory value and keeps the model categories present in doc that
            // accept subcategories and are not tag categories. A value whose GetCategory call
            // throws is skipped.
            foreach (BuiltInCategory value3 in Enum.GetValues(typeof(BuiltInCategory)))
            {
                try
                {
                    Category category2 = Category.GetCategory(doc, value3);
                    if (category2 != null && category2.CanAddSubcategory && !category2.IsTagCategory && category2.CategoryType == CategoryType.Model)
                    {
                        list.Add(value3);
                    }
                }
                catch
                {
                }
            }
            // A category is kept only if its label can be read, so names and cs always grow
            // together and stay aligned.
            foreach (BuiltInCategory item in list)
            {
                try
                {
                    names.Add(LabelUtils.GetLabelFor(item));
                    cs.Add(item);
                }
                catch
                {
                }
            }
            // The shared list is replaced on each call. A names list returned by an earlier call,
            // for another document, may then no longer line up with ListBIC.
            ListBIC = new List<BuiltInCategory>();
            ListBIC = cs.ToList();
            return names;

        }
    }
    /// <summary>
    /// One request for AddParamToDocument. name finds the shared definition, group must equal a
    /// label in validGroupsNames, and instanse picks an instance or a type parameter. value is
    /// written as valueType directs.
    /// </summary>
    public class InfoParameterAdd
    {
        public string name { get; set; }
        public string group { get; set; }
        public bool instanse { get; set; }
        public string value { get; set; }
        public string valueType { get; set; }
        public InfoParameterAdd(string name, string group, bool instanse, string value, string valueType)
        {
            this.name = name;
            this.group = group;
            this.instanse = instanse;
            this.value = value;
            this.valueType = valueType;
        }
    }
}
