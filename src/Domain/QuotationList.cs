/*
 * Quotation listing row, filtered by Status, with PartyName from a left join, so it may be null.
 */
namespace Domain
{
    public class QuotationList
    {
        public string VNo { get; set; }
        public string FinYear { get; set; }
        public DateTime VDate { get; set; }
        public string PartyName { get; set; }
        public decimal Amount { get; set; }
        public string Status { get; set; }
    }
}
