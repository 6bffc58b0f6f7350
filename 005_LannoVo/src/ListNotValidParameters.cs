/*
 * Builds a list of the display labels of eight built-in Revit parameters when the class is first
 * used. The parameter dialog leaves out any instance parameter whose name appears in this list.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace LannoVo
{
	public static class ListNotValidParameters
	{
		public static List<string> ListNotValidPar = new List<string>
		{
			LabelUtils.GetLabelFor((BuiltInParameter)(-1012805L)),
			LabelUtils.GetLabelFor((BuiltInParameter)(-1012806L)),
			LabelUtils.GetLabelFor((BuiltInParameter)(-1114147L)),
			LabelUtils.GetLabelFor((BuiltInParameter)(-1012100L)),
			LabelUtils.GetLabelFor((BuiltInParameter)(-1012101L)),
			LabelUtils.GetLabelFor((BuiltInParameter)(-1002053L)),
			LabelUtils.GetLabelFor((BuiltInParameter)(-1001380L)),
			LabelUtils.GetLabelFor((BuiltInParameter)(-1001360L))
		};
	}

}
