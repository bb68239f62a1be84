/*
 * Row for the PFIissued table; Id, listed first, is numbered by the database.
 */
namespace Domain
{
    public class PFIissued
    {
        public int Id { get; set; }
        public int PartyId { get; set; }
        public DateTime PFIDate { get; set; }
        public decimal Amount { get; set; }
    }
}
