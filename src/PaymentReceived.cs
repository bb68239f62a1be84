/*
 * Relays payment-received operations to its repository and returns each awaited result unchanged.
 * Add, update and delete return a string ApiResponse, fetching by id returns the full entity, and
 * fetching all returns rows of a separate list type.
 */
using Domain;
using InterfaceManager.BusinessInteface;
using InterfaceManager.RepositoryInterface;

namespace BusinessImplement
{
    public class PaymentReceived : IPaymentReceived
    {
        public readonly IPaymentReceivedRepo _repo;

        public PaymentReceived(IPaymentReceivedRepo repo)
        {
            _repo = repo;
        }
        public async Task<ApiResponse<string>> AddPaymentReceived(Domain.PaymentReceived obj)
        {
            return await _repo.AddPaymentReceived(obj);
        }

        public async Task<ApiResponse<string>> DeletePaymentReceived(int id)
        {
            return await _repo.DeletePaymentReceived(id);
        }

        /// <summary>
        /// The list holds PaymentReceivedList items rather than Domain.PaymentReceived, so its
        /// element shape differs from what GetPaymentReceivedById returns.
        /// </summary>
        public async Task<ApiResponse<IList<PaymentReceivedList>>> GetAllPaymentReceived()
        {
            return await _repo.GetAllPaymentReceived();
        }

        public async Task<ApiResponse<Domain.PaymentReceived>> GetPaymentReceivedById(int id)
        {
            return await _repo.GetPaymentReceivedById(id);
        }

        public async Task<ApiResponse<string>> UpdatePaymentReceived(Domain.PaymentReceived obj)
        {
            return await _repo.UpdatePaymentReceived(obj);
        }

    }
}
