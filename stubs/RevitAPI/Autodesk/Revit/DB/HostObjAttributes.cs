// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.HostObjAttributes.
namespace Autodesk.Revit.DB
{
    public class HostObjAttributes : ElementType
    {
        public HostObjAttributes(Document document) : base(document) { }
        CompoundStructure structure;
        public CompoundStructure GetCompoundStructure() => structure;
        // Толщина типа стены - сумма слоев конструкции
        public void SetCompoundStructure(CompoundStructure structure)
        {
            this.structure = structure;
            if (this is WallType wt) wt.Width = structure.GetWidth();
        }
    }
}
