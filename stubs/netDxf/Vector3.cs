// Заглушка (stand-in) netDxf.Vector3: точка DXF
namespace netDxf
{
    public struct Vector3
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }
}
