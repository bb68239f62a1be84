/*
 * Party row keyed by PartyId; its name feeds the listing joins.
 */
namespace Domain
{
    public class PartyMaster
    {
        public int PartyId { get; set; }
        public string PartyName { get; set; }
    }
}
