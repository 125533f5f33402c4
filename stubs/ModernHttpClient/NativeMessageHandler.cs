// Stand-in for ModernHttpClient (not served by NuGet for net10.0): the native handler is the
// framework's own HttpClientHandler.
using System.Net.Http;

namespace ModernHttpClient
{
    public class NativeMessageHandler : HttpClientHandler
    {
    }
}
