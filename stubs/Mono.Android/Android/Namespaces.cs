// Stand-in for Mono.Android's Android.Provider, Android.Media, Android.Preferences, Android.Text
// and Android.Text.Method: the app imports these namespaces and uses nothing from them, so each
// holds only a marker.
namespace Android.Provider
{
    internal static class NamespaceMarker { }
}

namespace Android.Media
{
    internal static class NamespaceMarker { }
}

namespace Android.Preferences
{
    internal static class NamespaceMarker { }
}

namespace Android.Text
{
    internal static class NamespaceMarker { }
}

namespace Android.Text.Method
{
    internal static class NamespaceMarker { }
}
