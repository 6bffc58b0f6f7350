using System.Collections.Generic;

namespace SolraTro
{
    // Структура, где хранится результат проверки

    public struct CheckResultIfc
    {
        public string id { get; set; }                                           // Id элемента модели
        public string ifcClassName { get; set; }                                 // Имя класса Ifc
        public List<string> AllParam { get; set; }                               // Список всех требуемых параметров
        public List<string> NotFilledParameters { get; set; }                    // Список параметров, которые не были заполнены
        public double percentFooled { get; set; }                                // Процент заполнения параметров

        public CheckResultIfc(string id, string ifcClassName, List<string> AllParam, List<string> NotFilledParameters, double percentFooled)
        {
            this.id = id;
            this.ifcClassName = ifcClassName;
            this.AllParam = AllParam;
            this.NotFilledParameters = NotFilledParameters;
            this.percentFooled = percentFooled;
        }
    }
}
