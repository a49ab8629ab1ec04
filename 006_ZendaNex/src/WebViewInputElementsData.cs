using System.Collections.Generic;

namespace ZendaNex
{
    /// <summary>
    /// The inputs entered into a channel's web sign-in, kept to fill the form next time.
    /// </summary>
    public class WebViewInputElementsData
    {
        public List<WebViewFormFieldData> InputElements { get; set; }
    }
}
