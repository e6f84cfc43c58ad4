namespace TouchBaseWebAPI.Data {
    public partial class GetMemberProfile_Result {
    }
}
