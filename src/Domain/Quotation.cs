/*
 * Quotation row keyed jointly by VNo and FinYear; the nullable dates and RejectionReason are each
 * written by their own single-column update.
 */
namespace Domain
{
    public class Quotation
    {
        public string VNo { get; set; }
        public string FinYear { get; set; }
        public DateTime VDate { get; set; }
        public int PartyId { get; set; }
        public decimal Amount { get; set; }
        public string Status { get; set; }
        public DateTime? DispatchDate { get; set; }
        public DateTime? ExecutionDate { get; set; }
        public string RejectionReason { get; set; }
    }
}
