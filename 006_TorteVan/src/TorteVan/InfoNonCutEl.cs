/*
 * Pairs a category name with a type name, and both stay settable after construction.
 */
namespace TorteVan
{
    public class InfoNonCutEl
    {
        public string nameCat { get; set; }
        public string nameType { get; set; }

        public InfoNonCutEl(string nameCat, string nameType)
        {
            this.nameCat = nameCat;
            this.nameType = nameType;
        }
    }
}
