/*
 * Response model pairing two address visibility flags, held as strings, for residence and business
 * addresses with a list of AddressResult entries.
 */
using System.Collections.Generic;
using System.Web;

namespace TouchBaseWebAPI.Models
{
    public class AddressList
    {
        public string isResidanceAddrVisible { get; set; }
        public string isBusinessAddrVisible { get; set; }
        public List<AddressResult> addressResult { get; set; }
    }

    public class AddressResult
    {
    }
}
