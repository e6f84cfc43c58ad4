namespace TouchBaseWebAPI.Data
{
    public partial class MobileAPI_VersionControllist_Result
    {
    }
}
