/*
 * Turns a grid cell value into text, giving an empty string when the value or its ToString is
 * null.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace LannoVo
{
    public static class HelpWorkDGV
    {
        public static string GetValueFromDGV(object ob)
        {
            string vl = "";
            if (ob != null && ob.ToString() != null)
                vl = ob.ToString();
            return vl;
        }
    }
}
