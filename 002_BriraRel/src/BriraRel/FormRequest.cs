/*
 * Holds one pending integer request: Make overwrites it, and Take atomically reads it and resets
 * it to zero.
 */
using System.Threading;

namespace BriraRel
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
