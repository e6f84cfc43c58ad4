/*
 * Pairs a module id with its notification count, both held as strings.
 */
using System.Web;

namespace TouchBaseWebAPI.Models
{
    public class ModNotificationCount
    {
        public string moduleId { get; set; }
        public string count { get; set; }
    }
}
