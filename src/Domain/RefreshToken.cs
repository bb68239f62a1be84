/*
 * Token row for UserId; lookups skip it once Expires is past the current UTC time.
 */
namespace Domain
{
    public class RefreshToken
    {
        public string Token { get; set; }
        public int UserId { get; set; }
        public DateTime Expires { get; set; }
    }
}
