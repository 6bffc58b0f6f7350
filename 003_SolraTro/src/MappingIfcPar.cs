namespace SolraTro
{
    // Структура, с мэппингом параметров

    public class MappingIfcPar
    {
        public string parRevit { get; set; }                                         // Параметр Revit                           
        public string parIFC { get; set; }                                           // Параметр IFC
        public string parType { get; set; }                                          // Тип параметра

        public MappingIfcPar(string parRevit, string parIFC, string parType)
        {
            this.parRevit = parRevit;
            this.parIFC = parIFC;
            this.parType = parType;
        }

    }
}
