/*
 * Provides create, read, update and delete for item groups by forwarding each call to the item
 * group repository and returning its ApiResponse unchanged. All validation, persistence and error
 * reporting therefore happen in that repository.
 */
using Domain;
using InterfaceManager.BusinessInteface;
using InterfaceManager.RepositoryInterface;

namespace BusinessImplement
{
    public class ItemGroup : IItemGroup
    {
        public readonly IItemGroupRepo _itemGroupRepo;
        public ItemGroup(IItemGroupRepo itemGroupRepo)
        {
            _itemGroupRepo = itemGroupRepo;
        }
        /// <summary>
        /// The Domain prefix is needed because this class is itself named ItemGroup, which would
        /// otherwise hide the domain entity of the same name.
        /// </summary>
        public async Task<ApiResponse<string>> AddItemGroup(Domain.ItemGroup obj)
        {
            return await _itemGroupRepo.AddItemGroup(obj);
        }

        public async Task<ApiResponse<string>> DeleteItemGroup(int itemGroupId)
        {
            return await _itemGroupRepo.DeleteItemGroup(itemGroupId);
        }

        /// <summary>
        /// The list arrives inside an ApiResponse exactly as the repository built it.
        /// </summary>
        public async Task<ApiResponse<IList<Domain.ItemGroup>>> GetAllItemGroup()
        {
            return await _itemGroupRepo.GetAllItemGroup();
        }

        public async Task<ApiResponse<Domain.ItemGroup>> GetItemGroupById(int itemGroupId)
        {
            return await _itemGroupRepo.GetItemGroupById(itemGroupId);
        }

        public async Task<ApiResponse<string>> UpdateItemGroup(Domain.ItemGroup obj)
        {
            return await _itemGroupRepo.UpdateItemGroup(obj);
        }

    }
}
