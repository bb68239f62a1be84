namespace Domain
{
    /// <summary>
    /// Unit row keyed by UnitId; inserts leave the id for the database to number.
    /// </summary>
    public class Unit
    {
        public int UnitId { get; set; }
        public string UnitName { get; set; }
    }
}
