/*
 * Handles PFIissued records by relaying add, delete, update, fetch-by-id and fetch-all calls to
 * its repository and returning each awaited ApiResponse as is. Exceptions thrown by the repository
 * propagate to the caller.
 */
using Domain;
using InterfaceManager.BusinessInteface;
using InterfaceManager.RepositoryInterface;

namespace BusinessImplement
{
    public class PFIissued : IPFIissued
    {
        public readonly IPFIissuedRepo _repo;
        public PFIissued(IPFIissuedRepo repo)
        {
            _repo = repo;
        }

        public async Task<ApiResponse<string>> AddPFIissued(Domain.PFIissued obj)
        {
            return await _repo.AddPFIissued(obj);
        }

        public async Task<ApiResponse<string>> DeletePFIissued(int id)
        {
            return await _repo.DeletePFIissued(id);
        }

        /// <summary>
        /// Returns every record the repository supplies, wrapped in its ApiResponse.
        /// </summary>
        public async Task<ApiResponse<IList<Domain.PFIissued>>> GetAllPFI()
        {
            return await _repo.GetAllPFI();
        }

        /// <summary>
        /// The id is passed on as given, so zero, negative or unknown values are answered by the
        /// repository.
        /// </summary>
        public async Task<ApiResponse<Domain.PFIissued>> GetPFIissuedById(int id)
        {
            return await _repo.GetPFIissuedById(id);
        }

        public async Task<ApiResponse<string>> UpdatePFIissued(Domain.PFIissued obj)
        {
            return await _repo.UpdatePFIissued(obj);
        }

    }
}
