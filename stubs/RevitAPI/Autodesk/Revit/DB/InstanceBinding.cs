// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.InstanceBinding.
namespace Autodesk.Revit.DB
{
    public class InstanceBinding : ElementBinding
    {
        public InstanceBinding() : base(new CategorySet()) { }
        public InstanceBinding(CategorySet categories) : base(categories) { }
    }
}
