namespace ZendaNex
{
    /// <summary>
    /// One input of a web sign-in form as the page scripts read and fill it.
    /// </summary>
    public class WebViewFormFieldData
    {
        public string ID { get; set; }

        public string Name { get; set; }

        public string Type { get; set; }

        public string Value { get; set; }
    }
}
