namespace TouchBaseWebAPI.Data {
    public partial class GetmemberDetail_Result {
    }
}
