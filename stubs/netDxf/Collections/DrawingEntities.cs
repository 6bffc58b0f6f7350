// Заглушка (stand-in) netDxf.Collections.DrawingEntities: объекты пространства модели
using System.Collections.Generic;
using netDxf.Entities;

namespace netDxf.Collections
{
    public class DrawingEntities
    {
        public List<Text> Texts { get; } = new List<Text>();
    }
}
