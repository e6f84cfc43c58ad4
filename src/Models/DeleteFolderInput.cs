/*
 * Request model carrying the path of a folder to delete, as a plain string.
 */
using System.Web;

namespace TouchBaseWebAPI.Models
{
    public class DeleteFolderInput
    {
        public string folderPath { get; set; }
    }
}
