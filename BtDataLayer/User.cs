namespace BtDataLayer
{
    /// <summary>
    /// A user a ticket can be opened for.
    /// </summary>
    public class User
    {
        public int UserId { get; set; }
        public string Username { get; set; }
    }
}
