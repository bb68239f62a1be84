/*
 * Credentials that Login matches exactly against the Users table.
 */
namespace Domain
{
    public class LoginRequest
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
