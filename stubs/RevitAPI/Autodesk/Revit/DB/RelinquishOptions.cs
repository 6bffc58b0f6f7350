// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.RelinquishOptions.
namespace Autodesk.Revit.DB
{
    public class RelinquishOptions
    {
        public RelinquishOptions(bool relinquishEverything) { StandardWorksets = ViewWorksets = FamilyWorksets = UserWorksets = CheckedOutElements = relinquishEverything; }
        public bool StandardWorksets { get; set; }
        public bool ViewWorksets { get; set; }
        public bool FamilyWorksets { get; set; }
        public bool UserWorksets { get; set; }
        public bool CheckedOutElements { get; set; }
    }
}
