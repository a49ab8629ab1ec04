/*
 * Submits a purchase receipt to the recorder API as a form field named "receipt".
 */
using ZendaNex.Model;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace ZendaNex
{
    /// <summary>
    /// Service client that abstracts away the low-level REST communication with RenraDex Cloud server
    /// </summary>
    public class ReceiptClient : IReceiptClient
    {
        private readonly IRestService restService;

        public ReceiptClient(IRestService restService)
        {
            this.restService = restService;
        }

        public Task<RestRequestResponse> AddAsync(string encodedReceipt)
        {
            // The incoming string is encoded again: its UTF-8 bytes are Base64-encoded, e.g. "ab"
            // becomes "YWI=".
            var postBody = new List<KeyValuePair<string, string>>()
            {
                new KeyValuePair<string, string>("receipt", encodeBase64(encodedReceipt))
            };

            return restService.MakeRecorderAPIPostRestRequestAsync("receipt", postBody);
        }

        /// <summary>
        /// Helper for AddAsync. A null input throws from GetBytes.
        /// </summary>
        string encodeBase64(string toEncode)
        {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(toEncode);
            return System.Convert.ToBase64String(bytes);
        }
    }
}
