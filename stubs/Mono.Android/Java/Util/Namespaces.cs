// Stand-in for Mono.Android's Java.Util, Java.Util.Concurrent, Java.Net and Java.Lang.Ref: the
// app imports these namespaces and uses nothing from them, so each holds only a marker.
namespace Java.Util
{
    internal static class NamespaceMarker { }
}

namespace Java.Util.Concurrent
{
    internal static class NamespaceMarker { }
}

namespace Java.Net
{
    internal static class NamespaceMarker { }
}

namespace Java.Lang.Ref
{
    internal static class NamespaceMarker { }
}
