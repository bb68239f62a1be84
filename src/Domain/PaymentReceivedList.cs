/*
 * Payment listing row; PartyName comes from a left join and may be null.
 */
namespace Domain
{
    public class PaymentReceivedList
    {
        public int Id { get; set; }
        public string PartyName { get; set; }
        public DateTime ReceivedDate { get; set; }
        public decimal Amount { get; set; }
    }
}
