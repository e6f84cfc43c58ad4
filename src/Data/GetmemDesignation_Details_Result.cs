namespace TouchBaseWebAPI.Data {
    public partial class GetmemDesignation_Details_Result {
    }
}
