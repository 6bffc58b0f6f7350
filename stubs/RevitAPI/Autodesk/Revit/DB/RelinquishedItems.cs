// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.RelinquishedItems.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class RelinquishedItems
    {
    }
}
