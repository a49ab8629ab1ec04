using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZendaNex
{
    /// <summary>
    /// The envelope every back-end call answers with: success flag, the data object, and on
    /// failure an error code, title and message (the message may hold HTML markup;
    /// ErrorMessageClean is the same text without it). A blank instance (Success false, no data)
    /// stands for a call that was not made.
    /// </summary>
    public class RestRequestResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("data")]
        public JObject Data { get; set; }

        [JsonProperty("error_code")]
        public string ErrorCode { get; set; }

        [JsonProperty("error_title")]
        public string ErrorTitle { get; set; }

        [JsonProperty("error_message")]
        public string ErrorMessage { get; set; }

        [JsonIgnore]
        public string ErrorMessageClean
        {
            get
            {
                if (string.IsNullOrEmpty(ErrorMessage))
                {
                    return ErrorMessage;
                }

                var text = Regex.Replace(ErrorMessage, "<br\\s*/?>", " ", RegexOptions.IgnoreCase);
                text = Regex.Replace(text, "<[^>]*>", string.Empty);
                return System.Net.WebUtility.HtmlDecode(text).Trim();
            }
        }
    }
}
