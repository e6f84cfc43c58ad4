/*
 * Search input models: SearchFilterInput names only a group, while AdvanceSearchInput pairs a
 * group id with a list of SearchFilters.
 */
using System.Collections.Generic;

namespace TouchBaseWebAPI.Models
{
    public class SearchFilterInput
    {
        public string groupId { get; set; }
       
    }

    public class AdvanceSearchInput
    {
        public string groupID { get; set; }
        public List<SearchFilters> GroupFilters { get; set; }
    }

    public class SearchFilters
    {
    }
}
