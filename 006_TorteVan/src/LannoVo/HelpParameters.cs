using Autodesk.Revit.DB;
using System.Linq;

namespace LannoVo {
    public static class HelpParameters {

        /// <summary>
        /// Получить сопоставленное имя для BuiltInParameter.
        /// </summary>
        public static string GetBuiltInParameterName(BuiltInParameter bip) {
            var par_str = System
                .Enum.GetValues(typeof(BuiltInParameter))
                .Cast<BuiltInParameter>()
                .Where(x => x == bip)
                .Select(x => x)
                .FirstOrDefault();
            var lname = LabelUtils.GetLabelFor(par_str);
            return lname;
        }


      
    }
}
