/*
 * Manages party master records by handing each create, read, update and delete call to the
 * injected party repository and returning the awaited ApiResponse unchanged. The class keeps no
 * data of its own beyond that repository reference.
 */
using Domain;
using InterfaceManager.BusinessInteface;
using InterfaceManager.RepositoryInterface;

namespace BusinessImplement
{
    public class PartyMaster : IPartyMaster
    {
        /// <summary>
        /// Despite its interface-style name, this field holds the repository, and every method
        /// routes through it.
        /// </summary>
        public readonly IPartyMasterRepo _ipartymaster;

        public PartyMaster(IPartyMasterRepo ipartymaster)
        {
            _ipartymaster = ipartymaster;
        }
        public async Task<ApiResponse<string>> AddPartyMaster(Domain.PartyMaster obj)
        {
            return await _ipartymaster.AddPartyMaster(obj);
        }

        /// <summary>
        /// The id is passed on as given; zero, negative or unknown ids are left for the repository
        /// to answer.
        /// </summary>
        public async Task<ApiResponse<string>> DeletePartyMaster(int partyId)
        {
            return await _ipartymaster.DeletePartyMaster(partyId);
        }

        public async Task<ApiResponse<IList<Domain.PartyMaster>>> GetAllPartyMaster()
        {
            return await _ipartymaster.GetAllPartyMaster();
        }

        public async Task<ApiResponse<Domain.PartyMaster>> GetPartyMasterById(int partyId)
        {
            return await _ipartymaster.GetPartyMasterById(partyId);
        }

        public async Task<ApiResponse<string>> UpdatePartyMaster(Domain.PartyMaster obj)
        {
            return await _ipartymaster.UpdatePartyMaster(obj);
        }

    }
}
