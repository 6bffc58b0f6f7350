namespace TorteVan
{

    /// <summary>
    /// Обертка для чтения параметров окна.
    /// </summary>
    public class SettingsForIntersectHoles
    {
        public double vertX { get; set; }
        public double vertY { get; set; }
        public double vertZ { get; set; }
        public double gorX { get; set; }
        public double gorY { get; set; }
        public double gorZ { get; set; }

        /// <summary>
        /// Each setting is read from GARDELIX.Config under its form-field key, with a default used when
        /// nothing is saved. Defaults: vertical X and Z 50, vertical Y 0, horizontal X and Y 50,
        /// horizontal Z 0.
        /// </summary>
        public SettingsForIntersectHoles()
        {
            GARDELIX.Config conf = new GARDELIX.Config("");
            // If the stored text does not parse, TryParse yields 0, not the default. Parsing
            // follows the current culture's number format.
            double.TryParse(conf.Read("FrmCheckIntersectHolestbxVertX", "50"), out double vertX);
            this.vertX = vertX;
            double.TryParse(conf.Read("FrmCheckIntersectHolestbxVertY", "0"), out double vertY);
            this.vertY = vertY;
            double.TryParse(conf.Read("FrmCheckIntersectHolestbxVertZ", "50"), out double vertZ);
            this.vertZ = vertZ;
            double.TryParse(conf.Read("FrmCheckIntersectHolestbxGorX", "50"), out double gorX);
            this.gorX = gorX;
            double.TryParse(conf.Read("FrmCheckIntersectHolestbxGorY", "50"), out double gorY);
            this.gorY = gorY;
            double.TryParse(conf.Read("FrmCheckIntersectHolestbxGorZ", "0"), out double gorZ);
            this.gorZ = gorZ;
        }
    }
}
