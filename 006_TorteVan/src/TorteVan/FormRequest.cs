/*
 * Holds one pending integer request across threads: Make stores it atomically, and Take returns it
 * and resets it to zero in one atomic step.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Threading;

namespace TorteVan

{
    public class FormRequest


    {
        private int m_request = 0;



        public int Take()
        {
            return Interlocked.Exchange(ref m_request, 0);
        }

        public void Make(int request)
        {
            Interlocked.Exchange(ref m_request, request);
        }

    }

}
