/*
 * HTTP verbs for REST requests, with GET at zero.
 */
namespace ZendaNex
{
    public enum RequestMethod
    {
        GET = 0,
        POST,
        PUT,
        DELETE
    }
}
