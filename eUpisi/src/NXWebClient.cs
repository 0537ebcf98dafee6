using System.Net;

namespace eUpisi
{
    /// <summary>
    /// The program's web client for the API's GET and PUT calls: a plain WebClient.
    /// </summary>
    public class NXWebClient : WebClient
    {
    }
}
