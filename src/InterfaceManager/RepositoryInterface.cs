/*
 * Data-access contracts, one per entity, all implemented together by the single Repository class
 * over SQLite. They repeat the business contracts member for member, so a business class can
 * forward each call unchanged. The Repository behaviour behind them follows a small set of rules.
 * Writes succeed only when a row changes, and single lookups fail when no row is found. Listings
 * always succeed, even when they are empty.
 */
using Domain;

namespace InterfaceManager.RepositoryInterface
{
    /// <summary>
    /// In Repository, Login, RefreshToken and UserDetails return null when no row matches, and
    /// RefreshToken ignores tokens whose Expires is not after the current UTC time.
    /// </summary>
    public interface IAuthRepo
    {
        Task<RefreshToken> RefreshToken(RefreshTokenRequest request);
        Task<ApiResponse<string>> AddToken(RefreshToken refreshTokenEntity);
        Task<Users> UserDetails(RefreshToken response);
        Task<Users> Login(LoginRequest request);
    }

    /// <summary>
    /// Add leaves UnitId for the database to number; Delete and Update report Success only when a
    /// row actually changed.
    /// </summary>
    public interface IUnitRepo
    {
        Task<ApiResponse<string>> AddUnit(Unit obj);
        Task<ApiResponse<string>> DeleteUnit(int unitId);
        Task<ApiResponse<IList<Unit>>> GetAllUnit();
        Task<ApiResponse<Unit>> GetUnitById(int unitId);
        Task<ApiResponse<string>> UpdateUnit(Unit obj);
    }

    public interface IItemGroupRepo
    {
        Task<ApiResponse<string>> AddItemGroup(ItemGroup obj);
        Task<ApiResponse<string>> DeleteItemGroup(int itemGroupId);
        Task<ApiResponse<IList<ItemGroup>>> GetAllItemGroup();
        Task<ApiResponse<ItemGroup>> GetItemGroupById(int itemGroupId);
        Task<ApiResponse<string>> UpdateItemGroup(ItemGroup obj);
    }

    public interface IItemMasterRepo
    {
        Task<ApiResponse<string>> AddItemMaster(ItemMaster obj);
        Task<ApiResponse<string>> DeleteItemMaster(int itemId);
        Task<ApiResponse<IList<ItemMaster>>> GetAllItemMaster();
        Task<ApiResponse<ItemMaster>> GetItemMasterById(int itemId);
        Task<ApiResponse<string>> UpdateItemMaster(ItemMaster obj);
    }

    public interface IPartyMasterRepo
    {
        Task<ApiResponse<string>> AddPartyMaster(PartyMaster obj);
        Task<ApiResponse<string>> DeletePartyMaster(int partyId);
        Task<ApiResponse<IList<PartyMaster>>> GetAllPartyMaster();
        Task<ApiResponse<PartyMaster>> GetPartyMasterById(int partyId);
        Task<ApiResponse<string>> UpdatePartyMaster(PartyMaster obj);
    }

    public interface ITermsRepo
    {
        Task<ApiResponse<string>> AddTerms(Terms obj);
        Task<ApiResponse<string>> DeleteTerms(int termsId);
        Task<ApiResponse<IList<Terms>>> GetAllTerms();
        Task<ApiResponse<Terms>> GetTermsById(int termsId);
        Task<ApiResponse<string>> UpdateTerms(Terms obj);
    }

    public interface IPFIissuedRepo
    {
        Task<ApiResponse<string>> AddPFIissued(PFIissued obj);
        Task<ApiResponse<string>> DeletePFIissued(int id);
        Task<ApiResponse<IList<PFIissued>>> GetAllPFI();
        Task<ApiResponse<PFIissued>> GetPFIissuedById(int id);
        Task<ApiResponse<string>> UpdatePFIissued(PFIissued obj);
    }

    /// <summary>
    /// Unlike the plain master listings, GetAllPaymentReceived joins PartyMaster to supply
    /// PartyName.
    /// </summary>
    public interface IPaymentReceivedRepo
    {
        Task<ApiResponse<string>> AddPaymentReceived(PaymentReceived obj);
        Task<ApiResponse<string>> DeletePaymentReceived(int id);
        Task<ApiResponse<IList<PaymentReceivedList>>> GetAllPaymentReceived();
        Task<ApiResponse<PaymentReceived>> GetPaymentReceivedById(int id);
        Task<ApiResponse<string>> UpdatePaymentReceived(PaymentReceived obj);
    }

    /// <summary>
    /// Add writes every column, VNo and FinYear included, because the caller supplies the key.
    /// </summary>
    public interface IQuotationRepo
    {
        Task<ApiResponse<string>> AddQuotation(Quotation obj);
        Task<ApiResponse<string>> UpdateQuotation(Quotation obj);
        Task<ApiResponse<string>> UpdateStatus(Quotation obj);
        Task<ApiResponse<string>> UpdateDispatch(Quotation obj);
        Task<ApiResponse<string>> UpdateExecution(Quotation obj);
        Task<ApiResponse<string>> UpdateRejection(Quotation obj);
        Task<ApiResponse<string>> DeleteQuotation(string vNo, string finYear);
        Task<ApiResponse<Quotation>> GetQuotationById(string vNo, string finYear);
        /// <summary>
        /// GetAllQuotation returns Success with an empty list when no quotation has the given
        /// status.
        /// </summary>
        Task<ApiResponse<IList<QuotationList>>> GetAllQuotation(string status);
    }
}
