namespace PeltaZa.BL.DTO.Accounts
{
    public class UxAccountActionResponse
    {
        // 0 when the action was done
        public int Result { get; set; }
    }
}
