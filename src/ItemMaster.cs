/*
 * Forwards create, read, update and delete requests for item master records to the item master
 * repository. Each call is awaited and its ApiResponse is passed back untouched, with no checks or
 * transformation added here.
 */
using Domain;
using InterfaceManager.BusinessInteface;
using InterfaceManager.RepositoryInterface;

namespace BusinessImplement
{
    public class ItemMaster : IItemMaster
    {
        /// <summary>
        /// Set once in the constructor and used by every method; because it is readonly, it cannot
        /// be replaced after construction.
        /// </summary>
        public readonly IItemMasterRepo _repo;
        public ItemMaster(IItemMasterRepo repo)
        {
            _repo = repo;
        }
        public async Task<ApiResponse<string>> AddItemMaster(Domain.ItemMaster obj)
        {
            return await _repo.AddItemMaster(obj);
        }

        public async Task<ApiResponse<string>> DeleteItemMaster(int itemId)
        {
            return await _repo.DeleteItemMaster(itemId);
        }

        public async Task<ApiResponse<IList<Domain.ItemMaster>>> GetAllItemMaster()
        {
            return await _repo.GetAllItemMaster();
        }

        /// <summary>
        /// An id with no matching record yields whatever response the repository produces; nothing
        /// here checks for it.
        /// </summary>
        public async Task<ApiResponse<Domain.ItemMaster>> GetItemMasterById(int itemId)
        {
            return await _repo.GetItemMasterById(itemId);
        }

        public async Task<ApiResponse<string>> UpdateItemMaster(Domain.ItemMaster obj)
        {
            return await _repo.UpdateItemMaster(obj);
        }

    }
}
