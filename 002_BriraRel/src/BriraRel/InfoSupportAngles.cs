/*
 * Carries the support-angle data read from one lintel: whether any angle exists, which sides have
 * one, the sizes l and h, and a mark.
 */
namespace BriraRel
{
    public class InfoSupportAngles
    {
        public bool existSupportAngle { get; set; }
        public bool leftAngle { get; set; }
        public bool rightAngle { get; set; }
        public double l { get; set; }
        public double h { get; set; }
        public string mark { get; set; }
    }
}
