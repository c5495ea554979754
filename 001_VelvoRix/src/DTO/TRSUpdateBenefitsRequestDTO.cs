namespace VelvoRix.DTO
{
    /// <summary>
    /// Request body wrapping one value: {"Data": value}.
    /// </summary>
    public class TRSUpdateBenefitsRequestDTO<T>
    {
        public TRSUpdateBenefitsRequestDTO(T value)
        {
            Data = value;
        }

        public T Data { get; set; }
    }
}
