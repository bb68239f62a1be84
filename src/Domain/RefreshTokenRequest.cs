/*
 * Carries only the token string that a refresh looks up.
 */
namespace Domain
{
    public class RefreshTokenRequest
    {
        public string Token { get; set; }
    }
}
