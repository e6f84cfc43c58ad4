/*
 * Request model that carries several AddMember entries in one newmembers list.
 */
using System.Collections.Generic;

namespace TouchBaseWebAPI.Models
{
    public class AddMultipleMembers
    {
        public List<AddMember > newmembers { get; set; }
    }

    public class AddMember
    {
    }
}
