namespace VelvoRix.DTO
{
    /// <summary>
    /// Envelope the API wraps some answers in: {"Result": ..., "IsCompleted": ...}.
    /// </summary>
    public class APIResultDTO<T>
    {
        public T Result { get; set; }
        public bool IsCompleted { get; set; }
    }
}
