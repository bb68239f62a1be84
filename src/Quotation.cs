/*
 * Forwards quotation operations to the quotation repository and returns each awaited ApiResponse
 * unchanged. Besides the full add and update, four separate updates for status, dispatch,
 * execution and rejection each send the whole quotation object, so the repository decides which
 * fields it reads. A single quotation is identified by the vNo and finYear pair rather than an
 * integer id.
 */
using Domain;
using InterfaceManager.BusinessInteface;
using InterfaceManager.RepositoryInterface;

namespace BusinessImplement
{
    public class Quotation : IQuotation
    {
        public readonly IQuotationRepo _repo;
        public Quotation(IQuotationRepo repo)
        { _repo = repo; }
        public async Task<ApiResponse<string>> AddQuotation(Domain.Quotation obj)
        {
            return await _repo.AddQuotation(obj);
        }

        public async Task<ApiResponse<string>> UpdateQuotation(Domain.Quotation obj)
        {
            return await _repo.UpdateQuotation(obj);
        }
        /// <summary>
        /// The whole quotation object is sent even for this narrower update, so which of its fields
        /// are applied is decided in the repository.
        /// </summary>
        public async Task<ApiResponse<string>> UpdateStatus(Domain.Quotation obj)
        {
            return await _repo.UpdateStatus(obj);
        }
        public async Task<ApiResponse<string>> UpdateDispatch(Domain.Quotation obj)
        {
            return await _repo.UpdateDispatch(obj);
        }
        public async Task<ApiResponse<string>> UpdateExecution(Domain.Quotation obj)
        {
            return await _repo.UpdateExecution(obj);
        }
        public async Task<ApiResponse<string>> UpdateRejection(Domain.Quotation obj)
        {
            return await _repo.UpdateRejection(obj);
        }

        /// <summary>
        /// Both strings together identify one quotation; they are passed through without trimming
        /// or null checks.
        /// </summary>
        public async Task<ApiResponse<string>> DeleteQuotation(string vNo, string finYear)
        {
            return await _repo.DeleteQuotation(vNo, finYear);
        }

        public async Task<ApiResponse<Domain.Quotation>> GetQuotationById(string vNo, string finYear)
        {
            return await _repo.GetQuotationById(vNo, finYear);
        }

        /// <summary>
        /// The status string is passed on as the filter, so how an empty or null status is treated
        /// is up to the repository.
        /// </summary>
        public async Task<ApiResponse<IList<QuotationList>>> GetAllQuotation(string status)
        {
            return await _repo.GetAllQuotation(status);
        }

    }
}
