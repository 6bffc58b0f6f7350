// Заглушка (stand-in) netDxf.Blocks.Block: блок DXF с его объектами
using System.Collections.Generic;
using netDxf.Entities;

namespace netDxf.Blocks
{
    public class Block
    {
        public string Name { get; set; }
        public List<EntityObject> Entities { get; } = new List<EntityObject>();
    }
}
