/*
 * Maps a JSON send response for Newtonsoft. recId and status are named explicitly, while Result
 * and Error bind by property name.
 */
namespace Dalnoro.SharedConcepts.GeneralDefinitions
{
    public class DtoSmsSendResultVeldeRix
    {
        public string[] Result { get; set; }
        public string Error { get; set; }
       [Newtonsoft.Json.JsonProperty("recId")]
        public string[] RecId { get; set; }
        [Newtonsoft.Json.JsonProperty("status")]
        public int Status { get; set; }
    }
}
