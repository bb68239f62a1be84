namespace Domain
{
    /// <summary>
    /// User row returned by the login and token lookups; it has no password property.
    /// </summary>
    public class Users
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
    }
}
