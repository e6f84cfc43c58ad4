namespace TouchBaseWebAPI.Data {
    public partial class Data_againstDegisnation_Result {
    }
}
