/*
 * Response wrapper that holds a single CelebrationList under a property of the same name.
 */
using System.Web;

namespace TouchBaseWebAPI.Models
{
    public class CelebrationListResult
    {
        public CelebrationList CelebrationList { get; set; }
             
    }

    public class CelebrationList
    {
    }
}
