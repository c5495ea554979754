/*
 * Pairs one resource string key with its value as plain strings.
 */
namespace VelvoRix.DTO
{
    public class CustomResourceStringTypeDTO
    {
        public string ResourceStringKey { get; set; }
        public string ResourceStringValue { get; set; }
    }
}
