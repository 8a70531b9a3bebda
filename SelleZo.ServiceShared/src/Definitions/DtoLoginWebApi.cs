using Newtonsoft.Json;

namespace SelleZo.ServiceShared.Definitions
{
    /// <summary>
    /// Dto class response of login from web api
    /// </summary>
    public class DtoLoginResultWebApi
    {
        /// <summary>
        /// Gets or sets the access token from web api
        /// </summary>
        [JsonProperty(PropertyName = "accessToken")]
        public string AccessToken { get; set; }
        /// <summary>
        /// Gets or sets the encrypted access token
        /// </summary>
        [JsonProperty(PropertyName = "encryptedAccessToken")]
        public string EncryptedAccessToken { get; set; }
        /// <summary>
        /// Gets or sets the expiration time in seconds
        /// </summary>
        [JsonProperty(PropertyName = "expireInSeconds")]
        public int ExpireInSeconds { get; set; }
        /// <summary>
        /// Gets or sets the user id
        /// </summary>
        [JsonProperty(PropertyName = "userId")]
        public int UserId { get; set; }
    }
    /// <summary>
    /// Login class for web api response
    /// </summary>
    public class DtoLoginWebApi : DtoWebApiBase
    {
        /// <summary>
        /// Gets or sets the result of login
        /// </summary>
        [JsonProperty(PropertyName = "result")]
        public DtoLoginResultWebApi Result { get; set; }
    }
}
