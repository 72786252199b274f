// Stand-in for Unity IAP (UnityEngine.Purchasing): the scripts only import the namespace and call
// nothing in it. C# needs a type for a namespace to exist; this one is empty and unused.
namespace UnityEngine.Purchasing
{
    internal static class NamespaceOnly { }
}
