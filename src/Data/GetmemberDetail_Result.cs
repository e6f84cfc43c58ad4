/*
 * Adds a settable MemberDetailsName string to GetmemberDetail_Result; it starts as null.
 */
namespace TouchBaseWebAPI.Data {
    public partial class GetmemberDetail_Result {
        public string MemberDetailsName { get; set; }
    }
}
