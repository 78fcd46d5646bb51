namespace SolviTo.Diagnostics.Interop
{
    /// <summary>
    /// The configuration library imports this namespace and uses nothing from it; this type only
    /// makes the namespace exist.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
