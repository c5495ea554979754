/*
 * JsonProperty maps the lowercase keys error and error_description onto these two properties.
 */
using Newtonsoft.Json;

namespace VelvoRix.DTO
{
    public class ErrorDTO
    {
        [JsonProperty(PropertyName = "error")]
        public string Error { get; set; }

        [JsonProperty(PropertyName = "error_description")]
        public string ErrorDescription { get; set; }
    }
}
