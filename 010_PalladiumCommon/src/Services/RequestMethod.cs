/*
 * HTTP verbs numbered from 1, where implicit steps give POST 2, PUT 3 and DELETE 4.
 */
namespace Palladium.Common.Services
{
    public enum RequestMethod
    {
        GET = 1,
        POST,
        PUT,
        DELETE = 4
    }
}
