namespace TouchBaseWebAPI.Data {
    public partial class GetActiveMemberList_Result {
    }
}
