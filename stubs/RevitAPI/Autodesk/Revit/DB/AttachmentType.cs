// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.AttachmentType.
namespace Autodesk.Revit.DB
{
    public enum AttachmentType { Attachment, Overlay }
}
