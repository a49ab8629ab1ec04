/*
 * Plain Exception subclass with the three usual constructors, each forwarding message and inner
 * exception unchanged to Exception.
 */
using System;

namespace ZendaNex
{
    public class WebAppleSignInException : Exception
    {
        public WebAppleSignInException()
        {
        }

        public WebAppleSignInException(string message)
            : base(message)
        {
        }

        public WebAppleSignInException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
