/*
 * Row for the ItemGroup table; ItemGroupId, listed first, is its key.
 */
namespace Domain
{
    public class ItemGroup
    {
        public int ItemGroupId { get; set; }
        public string ItemGroupName { get; set; }
    }
}
