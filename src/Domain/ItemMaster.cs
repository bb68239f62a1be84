/*
 * Row for the ItemMaster table, keyed by ItemId, holding group and unit ids.
 */
namespace Domain
{
    public class ItemMaster
    {
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        public int ItemGroupId { get; set; }
        public int UnitId { get; set; }
    }
}
