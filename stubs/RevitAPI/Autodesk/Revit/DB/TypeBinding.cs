// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.TypeBinding.
namespace Autodesk.Revit.DB
{
    public class TypeBinding : ElementBinding
    {
        public TypeBinding() : base(new CategorySet()) { }
        public TypeBinding(CategorySet categories) : base(categories) { }
    }
}
