using System.Collections.Generic;

namespace SolraTro
{
    // Структура, для хранения информации о файле мэппинга
    public class SetIFCParameters
    {
        public string nameClassIfc { get; set; }                                       // Имя класса IFC
        public string namePropertySet { get; set; }                                    // Имя набора свойств
        public string nameInstance { get; set; }                                       // Имя свойства
        public List<MappingIfcPar> ListMappingIfcPar { get; set; }                     // Список параметров, которые необходимо заполнить  
        public string typeIfc { get; set; }                                            // Тип элемента Ifc

        public SetIFCParameters()
        {

        }
    }
}
