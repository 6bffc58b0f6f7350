// Заглушка (stand-in) netDxf.DxfDocument: читает из DXF-файла блоки (BLOCKS) с их MTEXT и тексты пространства модели (ENTITIES)
using System.Collections.Generic;
using System.IO;
using netDxf.Blocks;
using netDxf.Collections;
using netDxf.Entities;

namespace netDxf
{
    public class DxfDocument
    {
        public DrawingEntities Entities { get; } = new DrawingEntities();
        public List<Block> Blocks { get; } = new List<Block>();

        public static DxfDocument Load(string file)
        {
            string[] lines = File.ReadAllLines(file);
            DxfDocument doc = new DxfDocument();
            string section = null;
            Block block = null;
            EntityObject entity = null;
            // Пары "код группы - значение"
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                string code = lines[i].Trim(), value = lines[i + 1].Trim();
                if (code == "0")
                {
                    entity = null;
                    if (value == "SECTION" || value == "ENDSEC") section = null;
                    else if (value == "BLOCK") doc.Blocks.Add(block = new Block());
                    else if (value == "ENDBLK") block = null;
                    else if (section == "BLOCKS" && block != null) block.Entities.Add(entity = value == "MTEXT" ? new MText() : new EntityObject(value));
                    else if (section == "ENTITIES" && value == "TEXT") doc.Entities.Texts.Add((Text)(entity = new Text()));
                }
                else if (code == "2" && section == null) section = value;
                else if (code == "2" && block != null && entity == null) block.Name = value;
                else if (entity != null) entity.Read(code, lines[i + 1]);
            }
            return doc;
        }
    }
}
