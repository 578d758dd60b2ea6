/*
 * Service only carries a public Handler field, which stays null until a caller assigns it.
 */
using System.Net.Security;

namespace webServiceBase
{
    public class Service
    {
        public Handler handler;

        public Service() { }
    }
}
