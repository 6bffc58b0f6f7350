/*
 * Holds one parameter name with its value as text. SetParameters converts the text according to
 * the parameter's type.
 */
using Autodesk.Revit.DB;

namespace LannoVo
{

    public class ParameterSPDSInfo
    {
        public string nameParm { get; set; }
        public string valueParam { get; set; }

        public ParameterSPDSInfo(string nameParm, string valueParam)
        {
            this.nameParm = nameParm;
            this.valueParam = valueParam;
        }
    }
}
