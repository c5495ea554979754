/*
 * Names a currency; Parent_RecordID is typed object, unlike other parent IDs.
 */
namespace VelvoRix.DTO
{
    public class CurrencyDTO : TrackedDTO
    {
        public string Name { get; set; }
        public object Parent_RecordID { get; set; }
    }
}
