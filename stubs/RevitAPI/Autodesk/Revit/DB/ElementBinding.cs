// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ElementBinding.
namespace Autodesk.Revit.DB
{
    public abstract class ElementBinding : Binding
    {
        protected ElementBinding(CategorySet categories) { Categories = categories; }
        public CategorySet Categories { get; set; }
    }
}
