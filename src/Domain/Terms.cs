/*
 * Terms row keyed by TermsId, holding a free-text Description.
 */
namespace Domain
{
    public class Terms
    {
        public int TermsId { get; set; }
        public string Description { get; set; }
    }
}
