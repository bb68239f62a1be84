/*
 * Serves login, refresh-token lookup, token storage and user lookup by handing each call to the
 * injected auth repository and returning its result unchanged. It holds no state besides that
 * repository reference.
 */
using Domain;
using InterfaceManager.BusinessInteface;
using InterfaceManager.RepositoryInterface;

namespace BusinessImplement
{
    public class Auth: IAuth
    {
        public readonly IAuthRepo _repo;

        public Auth(IAuthRepo repo)
        {
            _repo = repo;
        }


        /// <summary>
        /// Returns the repository's token object directly, not wrapped in an ApiResponse as
        /// AddToken's result is.
        /// </summary>
        public async Task<RefreshToken> RefreshToken(RefreshTokenRequest request)
        {
           return await _repo.RefreshToken(request);
        }

        public async Task<ApiResponse<string>> AddToken(RefreshToken refreshTokenEntity)
        {
           return await _repo.AddToken(refreshTokenEntity);
        }

        public async Task<Users> UserDetails(RefreshToken response)
        {
           return await _repo.UserDetails(response); 
        }

        public async Task<Users> Login(LoginRequest request)
        {
           return await _repo.Login(request);
        }
    }
}
