// Stands in for Mono.Android's Java.Net namespace, which the head imports but does not use.
namespace Java.Net
{
    internal static class NamespaceAnchor
    {
    }
}
