/*
 * Payment row keyed by Id, linked to a party through PartyId.
 */
namespace Domain
{
    public class PaymentReceived
    {
        public int Id { get; set; }
        public int PartyId { get; set; }
        public DateTime ReceivedDate { get; set; }
        public decimal Amount { get; set; }
    }
}
