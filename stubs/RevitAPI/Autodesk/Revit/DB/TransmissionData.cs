// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.TransmissionData.
namespace Autodesk.Revit.DB
{
    public class TransmissionData
    {
        // Данные передачи файла заглушка не хранит
        public static TransmissionData ReadTransmissionData(ModelPath path) => null;
        public bool IsTransmitted { get; set; }
    }
}
