namespace VelvoRix.DTO
{
    /// <summary>
    /// Root of the server DTOs. RecordID is the server's id as text (a GUID or a number).
    /// </summary>
    public abstract class BaseDTO
    {
        public string RecordID { get; set; }
    }
}
