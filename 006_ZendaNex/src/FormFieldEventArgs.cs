using System;
using System.Collections.Generic;

namespace ZendaNex
{
    /// <summary>
    /// The form fields a web page's collector script found.
    /// </summary>
    public class FormFieldEventArgs : EventArgs
    {
        public List<WebViewFormFieldData> Fields { get; set; }
    }
}
