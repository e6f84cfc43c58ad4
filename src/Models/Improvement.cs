/*
 * Data shapes for improvement posts: the search filters a list request sends, the keys that pick
 * one post, a post as listed, and the fields of a post being added or edited, SMS choices
 * included.
 */
namespace TouchBaseWebAPI.Models
{
    public class ImprovementSearch
    {
        public string memberProfileId { get; set; }
        public string groupId { get; set; }
        public string type { get; set; }
        public string isAdmin { get; set; }
    }

    public class ImprovementDetail
    {
        public string improvementID { get; set; }
        public string grpID { get; set; }
        public string memberProfileID { get; set; }
    }

    public class ImprovementList
    {
        public string improvementID { get; set; }
        public string imprType { get; set; }
        public string improvementTitle { get; set; }
        public string improvementDesc { get; set; }
        public string improvementImg { get; set; }
        public string memID { get; set; }
        public string publishDate { get; set; }
        public string expiryDate { get; set; }
    }

    /// <summary>
    /// Every field, dates and SMS flags included, is a string, so a body may carry them in any text
    /// form, and nothing in this class checks them.
    /// </summary>
    public class AddImprovement
    {
        public string improvementID { get; set; }
        public string imprType { get; set; }
        public string improvementTitle { get; set; }
        public string improvementDesc { get; set; }
        public string memID { get; set; }
        public string grpID { get; set; }
        public string inputIDs { get; set; }
        public string improvementImg { get; set; }
        public string publishDate { get; set; }
        public string expiryDate { get; set; }
        public string sendSMSAll { get; set; }
        public string sendSMSNonSmartPh { get; set; }
    }
}
