/*
 * Handles unit records by passing add, delete, update, fetch-by-id and fetch-all calls straight to
 * the unit repository and returning each awaited ApiResponse as it comes back. Behaviour on
 * missing or invalid ids is therefore defined in that repository.
 */
using Domain;
using InterfaceManager.BusinessInteface;
using InterfaceManager.RepositoryInterface;
namespace BusinessImplement
{
    public class Unit : IUnit
    {
        public readonly IUnitRepo _unitRepo;
        /// <summary>
        /// The repository instance is stored as given and used by every method.
        /// </summary>
        public Unit(IUnitRepo unitRepo)
        {
            _unitRepo = unitRepo;
        }
        public async Task<ApiResponse<string>> AddUnit(Domain.Unit obj)
        {
            return await _unitRepo.AddUnit(obj);
        }

        public async Task<ApiResponse<string>> DeleteUnit(int unitId)
        {
            return await _unitRepo.DeleteUnit(unitId);
        }

        public async Task<ApiResponse<IList<Domain.Unit>>> GetAllUnit()
        {
            return await _unitRepo.GetAllUnit();
        }

        public async Task<ApiResponse<Domain.Unit>> GetUnitById(int unitId)
        {
            return await _unitRepo.GetUnitById(unitId);
        }

        public async Task<ApiResponse<string>> UpdateUnit(Domain.Unit obj)
        {
            return await _unitRepo.UpdateUnit(obj);
        }

    }
}
