/*
 * Finds every unconnected MEP connector in a document and keeps, on each element, a record of the
 * connectors accepted as allowed open ends. The record lives in an extensible storage entity. Its
 * schema is looked up by its name, StatusOpenCon, among the schemas already on the element, and is
 * created with a fresh GUID when none is found. WriteSchemaIdInElement appends connector ids to
 * the entity's single string field, and GetStatusOpenCon tests that string.
 * GetAllElementsWithConnect builds one ConnectorInfo per open connector, carrying that status and
 * a level name from SearchLevel.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace MelreRa
{
    public static class HelpOpenCon
    {
        public static Schema CreateSchemeChainSSId(Element el)
        {
            Schema schema = null;
            // A new GUID is made on every call, so each element that lacks the schema gets a
            // separate one. For that reason lookups go by name through getSchema rather than by
            // GUID.
            Guid scId = Guid.NewGuid();
            SchemaBuilder sb = new SchemaBuilder(scId);
            sb.SetReadAccessLevel(AccessLevel.Public);
            FieldBuilder fb = sb.AddSimpleField("IKBStatusOpenCon", typeof(string));
            sb.SetSchemaName("StatusOpenCon");
            schema = sb.Finish();
            Entity data1 = new Entity(schema);
            Field field = schema.GetField("IKBStatusOpenCon");
            // The field starts as an empty string, so the append in WriteSchemaIdInElement always
            // has text to build on.
            data1.Set(field, "");                     // Запись в Элемент
            el.SetEntity(data1);                    // Установка свойства к Элементу
            return schema;
        }
        public static void WriteSchemaIdInElement(Element el, string value)
        {
            Schema schema = getSchema(el, "StatusOpenCon");
            if (schema == null)
                schema = CreateSchemeChainSSId(el);
            Entity data = el.GetEntity(schema);
            Field f = schema.GetField("IKBStatusOpenCon");
            string data1 = data.Get<string>(f);
            // Each id is added after a comma. Starting from empty, writing 12 and then 40 stores
            // ",12,40". A repeated id is appended again.
            data1 = data1 + "," + value;
            data.Set(f, data1);
            el.SetEntity(data);
        }
        public static string GetStatusOpenCon(Element element, string id)
        {
            // This default text is returned when the element carries no StatusOpenCon schema or
            // the stored list does not contain the id.
            string status = TR.GT("Нет");
            Schema schema = getSchema(element, "StatusOpenCon");       // задать имя Схемы

            if (schema != null)
            {
                Entity data = element.GetEntity(schema);    //чтение сохраненного текста из Элемента
                Field f = schema.GetField("IKBStatusOpenCon");
                string dataString = data.Get<string>(f);
                if (dataString.Contains(id))
                    return TR.GT("Да");
            }

            return status;
        }
        public static Schema getSchema(Element el, string nameSchema)
        {
            // Walks the GUIDs of the entities on the element and returns the first schema with the
            // requested name. It returns null when none matches or the element has no entities.
            IList<Guid> iListGuids = el.GetEntitySchemaGuids();
            Schema schema = null;
            if (iListGuids.Count != 0)
            {
                for (int i = 0; i < iListGuids.Count; i++)
                {
                    if (Schema.Lookup(iListGuids[i]).SchemaName == nameSchema)
                    {
                        schema = Schema.Lookup(iListGuids[i]);
                        break;
                    }
                }
            }

            return schema;
        }
        public static List<ConnectorInfo> GetAllElementsWithConnect(Document doc)
        {
            List<ConnectorInfo> connectorInfo = new List<ConnectorInfo>();
            // Every non-type element in the model is scanned, not just MEP elements.
            var allElements = new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements().ToList();         //Получение всех элементов модели

            foreach (Element el in allElements)
            {
                #region Присоединение к Семействам
                if (el is FamilyInstance)
                {
                    FamilyInstance fi = (FamilyInstance)el;
                    MEPModel m = fi.MEPModel;
                    ConnectorManager familyConnectorManager = m.ConnectorManager;
                    if (familyConnectorManager != null && familyConnectorManager.Connectors != null)
                    {
                        ConnectorSet fam_cset = familyConnectorManager.Connectors;
                        foreach (Connector familyConnector in fam_cset)
                        {
                            try                     // Конец семейства с головой попал в пустоту толком то и не заделили, потому в try
                            {
                                // A connector becomes an entry only if it is not connected and its
                                // shape is not Invalid. Any exception while reading a connector is
                                // swallowed by the catch, and that connector is skipped.
                                if (!(familyConnector.IsConnected) && familyConnector.Shape != ConnectorProfileType.Invalid)             // если без 
                                {
                                    XYZ point = familyConnector.Origin;
                                    string lev = SearchLevel(el, doc);                                               //Получение параметра "Уровня" FamilyInstance
                                    string nameSystem = "";
                                    if (familyConnector.MEPSystem != null)
                                        nameSystem = familyConnector.MEPSystem.Name;
                                    // The connector's Id, as text, is the key looked up in the
                                    // element's stored list of allowed connectors.
                                    string allowable = GetStatusOpenCon(el, familyConnector.Id.ToString());   // Статус "Допустимый" 
                                    string category = TR.GT("Не определена");
                                    if (el.Category != null && el.Category.Name != null)
                                        category = el.Category.Name;
                                    connectorInfo.Add(new ConnectorInfo(el, point, nameSystem, lev, allowable, category, familyConnector));
                                }
                            }
                            catch { }
                        }

                    }
                }
                #endregion Присоединение к Семействам
                #region Присоединение к Труба Кабелепровод
                else if (el is Duct || el is Pipe || el is CableTray)              // Если это Воздуховоды, трубы, кабельные лотки
                {
                    // Ducts, pipes and cable trays are all MEPCurve, so their connectors come from
                    // the curve's ConnectorManager. Unlike the family branch, this one has no
                    // shape check and no try.
                    ConnectorManager cm = ((MEPCurve)el).ConnectorManager;
                    if (cm != null && cm.Connectors != null)
                    {
                        ConnectorSet connector_set = cm.Connectors;
                        foreach (Connector c in connector_set)
                        {
                            if (!(c.IsConnected))                                       // если без 
                            {
                                XYZ point = c.Origin;
                                string lev = SearchLevel(el, doc);                                               //Получение параметра "Уровня"   
                                string nameSystem = "";
                                if (c.MEPSystem != null)
                                    nameSystem = c.MEPSystem.Name;
                                string allowable = GetStatusOpenCon(el, c.Id.ToString()); // Статус "Допустимый" 
                                string category = TR.GT("Не определена");
                                if (el.Category != null && el.Category.Name != null)
                                    category = el.Category.Name;
                                connectorInfo.Add(new ConnectorInfo(el, point, nameSystem, lev, allowable, category, c));
                            }
                        }
                    }
                }
                #endregion Присоединение к Труба Кабелепровод
            }

            return (connectorInfo);
        }
        public static string SearchLevel(Element el, Document doc)
        {
            string lev = TR.GT("Без уровня");
            // The candidate level parameters are checked in this list order, and the first one the
            // element has decides the result.
            List<BuiltInParameter> bipLev = new List<BuiltInParameter>() { BuiltInParameter.INSTANCE_REFERENCE_LEVEL_PARAM, BuiltInParameter.FAMILY_LEVEL_PARAM, BuiltInParameter.RBS_PIPE_REFERENCE_LEVEL_PARAM,
            BuiltInParameter.FABRICATION_LEVEL_PARAM, BuiltInParameter.RBS_DUCT_LEVEL_PARAM, BuiltInParameter.RBS_PIPE_BOTTOM_ELEVATION, BuiltInParameter.RBS_DUCT_BOTTOM_ELEVATION,
            BuiltInParameter.STAIRS_BASE_LEVEL_PARAM, BuiltInParameter.TRUSS_PLACEMENT_TOP_LEVEL, BuiltInParameter.FABRICATION_PART_BASE_LEVEL_PARAM, BuiltInParameter.FABRICATION_PART_DISPLAY_LEVEL,
            BuiltInParameter.CURVE_ELEM_REFERENCE_LEVEL_PARAM};

            foreach (BuiltInParameter param in bipLev)
            {
                // Counts the parameters on the element whose built-in id is the current candidate.
                // INVALID marks parameters that are not built in, and those are excluded.
                int count = el.Parameters.Cast<Parameter>().
                Where(x => ((InternalDefinition)x.Definition).BuiltInParameter != BuiltInParameter.INVALID && param == ((InternalDefinition)x.Definition).BuiltInParameter).Count();
                if (count != 0)
                {
                    // Once a candidate is present the method returns, even if its value is not a
                    // Level id. Later candidates are then never tried, and the Без уровня text
                    // comes back.
                    Level level = doc.GetElement(el.get_Parameter(param).AsElementId()) as Level;
                    if (level == null)
                        return lev;
                    else
                        return level.Name;
                }
            }
            return lev;
        }
    }
}
