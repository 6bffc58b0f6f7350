/*
 * Reports the attached Revit command as available in every context, ignoring both arguments.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace SolraTro
{
	public class Availability : IExternalCommandAvailability
	{
		public bool IsCommandAvailable(UIApplication a, CategorySet b) => true;
	}
}
