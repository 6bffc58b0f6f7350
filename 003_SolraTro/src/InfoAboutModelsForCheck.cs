using Autodesk.Revit.DB;

namespace SolraTro
{
    // Информация о модели Revit

    public class InfoAboutModelsForCheck
    {
        public string nameModel { get; set; }                     // Имя модели
        public string modelPathText { get; set; }                 // Путь к модели   
        public ModelPath modelPath { get; set; }                 // Путь к модели   
        public string nameView { get; set; }                      // Имя вида в модели 
        public string nameFileMapping { get; set; }               // Имя файла мэппинга параметров          
        public bool existModel { get; set; }                      // Свойство, показывающее то, что модель существует

        public InfoAboutModelsForCheck(string namrModel, string modelPathText, ModelPath modelPath, string nameView, string nameFileMapping, bool existModel)
        {
            this.nameModel = namrModel;
            this.modelPath = modelPath;
            this.nameView = nameView;
            this.nameFileMapping = nameFileMapping;
            this.modelPathText = modelPathText;
            this.existModel = existModel;
        }
    }
}
