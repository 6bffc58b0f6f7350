using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace MelreRa
{
    /// <summary>
    /// Соответствие параметров помещения и пространства из таблицы окна; хранится в настройках (журнал выбора)
    /// </summary>
    public class MappingParsForSpaces
    {
        public string parRoom;
        public string parSpace;

        public MappingParsForSpaces(string parRoom, string parSpace)
        {
            this.parRoom = parRoom;
            this.parSpace = parSpace;
        }

        //строки "помещение\tпространство", разделённые "|"
        public static List<MappingParsForSpaces> GetInfoFromJoirnal()
        {
            return new GARDELIX.Config("").Read("FrmCreateSpacesdgvDopParameters", "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Split('\t')).Where(x => x.Length == 2).Select(x => new MappingParsForSpaces(x[0], x[1])).ToList();
        }

        public static void WriteStory(DataGridView dgv)
        {
            List<string> rows = dgv.Rows.Cast<DataGridViewRow>()
                .Where(x => !string.IsNullOrEmpty(x.Cells[0].Value as string) && !string.IsNullOrEmpty(x.Cells[1].Value as string))
                .Select(x => x.Cells[0].Value + "\t" + x.Cells[1].Value).ToList();
            new GARDELIX.Config("").Write("FrmCreateSpacesdgvDopParameters", string.Join("|", rows));
        }
    }

    /// <summary>
    /// История выбора соответствия уровней для каждой связи: хранится в базовой точке проекта (HelpEntity),
    /// строки "связь\tуровень связи\tуровень модели\tстроить"
    /// </summary>
    public static class HelpCreateSpaces
    {
        public static string schemaName = "DorriTiaSpacesLevels";
        static Guid schemaGuid = new Guid("5B0E2C7A-3D4F-4E21-9C55-7A1F0B6D2E93");

        static Schema GetSchema(Element btp)
        {
            Schema schema = HelpEntity.GetScheme(btp, schemaName) ?? Schema.Lookup(schemaGuid);
            if (schema != null) return schema;
            SchemaBuilder sb = new SchemaBuilder(schemaGuid);
            sb.SetReadAccessLevel(AccessLevel.Public);
            sb.AddSimpleField("Mapping", typeof(string));
            sb.SetSchemaName(schemaName);
            return sb.Finish();
        }

        static List<string[]> Read(Element btp)
        {
            Schema schema = HelpEntity.GetScheme(btp, schemaName);
            if (schema == null) return new List<string[]>();
            string s = btp.GetEntity(schema).Get<string>("Mapping") ?? "";
            return s.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Split('\t')).Where(x => x.Length == 4).ToList();
        }

        //запоминаем таблицу уровней прежней связи (в транзакции)
        public static void WriteInfoAboutMapping(FrmCreateSpaces f1, Document doc, string oldLinkName)
        {
            Element btp = HelpEntity.GetBTP(doc);
            if (btp == null || string.IsNullOrEmpty(oldLinkName)) return;
            List<string[]> rows = Read(btp).Where(x => x[0] != oldLinkName).ToList();
            foreach (DataGridViewRow row in f1.dgv2.Rows)
                if (row.Cells[1].Value != null)
                    rows.Add(new[] { oldLinkName, Convert.ToString(row.Cells[1].Value), Convert.ToString(row.Cells[2].Value), Convert.ToString(row.Cells[0].Value) });
            Schema schema = GetSchema(btp);
            Entity ent = new Entity(schema);
            ent.Set("Mapping", string.Join("\n", rows.Select(x => string.Join("\t", x))));
            btp.SetEntity(ent);
        }

        //восстанавливаем таблицу уровней выбранной связи (в транзакции)
        public static void WriteOldSet(FrmCreateSpaces f1, Document doc)
        {
            Element btp = HelpEntity.GetBTP(doc);
            if (btp == null) return;
            foreach (string[] saved in Read(btp).Where(x => x[0] == f1.cbxLinks.Text))
                foreach (DataGridViewRow row in f1.dgv2.Rows)
                {
                    if (Convert.ToString(row.Cells[1].Value) != saved[1]) continue;
                    row.Cells[0].Value = saved[3] == true.ToString();
                    if (row.Cells[2] is DataGridViewComboBoxCell cell && cell.Items.Contains(saved[2])) cell.Value = saved[2];
                }
        }
    }
}
