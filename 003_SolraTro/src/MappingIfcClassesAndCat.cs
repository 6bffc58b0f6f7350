namespace SolraTro
{
    // Мэппинг категории Revit и класса IFC

    public class MappingIfcClassesAndCat
    {
        public string nameRevitCat { get; set; }                                     // Имя категории Revit                           
        public string nameCatIfc { get; set; }                                       // Имя класса IFC

        public MappingIfcClassesAndCat(string nameRevitCat, string nameCatIfc)
        {
            this.nameRevitCat = nameRevitCat;
            this.nameCatIfc = nameCatIfc;
        }
    }
}
