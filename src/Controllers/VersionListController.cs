/*
 * Returns the version list for the posted input from version.getVersionList, wrapped in a
 * status/msg/data object that is itself nested under a Voutput property.
 */
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Web.Http;
using TouchBaseWebAPI.BusinessEntities;
using TouchBaseWebAPI.Models;

namespace TouchBaseWebAPI.Controllers
{
    public class versionListController : ApiController
    {
        [HttpPost]
        public object GetVersionList(clsVersionInput Input)
        {
            object Voutput;
            try
            {
                List<clsVersionList> ListOutput = version.getVersionList(Input);
                if (ListOutput != null)
                {
                    Voutput = new { status = "0", msg = "success", data = ListOutput };
                }
                else
                {
                    Voutput = new { status = "0", msg = "Record not found" };
                }
            }
            catch
            {
                // Any exception becomes status "1" with no details, while a null list stays status
                // "0".
                Voutput = new { status = "1", msg = "failed" };
            }
            // Wrapping again makes the JSON body an object with a single Voutput field.
            return new { Voutput };
        }
    }
}
