namespace Microsoft.Office.Core
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Embedded interop view of a command bar control: what FindControl returns, cast to the popup or
    /// button view it really is; no member of its own is called.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("000C0308-0000-0000-C000-000000000046")]
    public interface CommandBarControl : _IMsoOleAccDispObj, IAccessible
    {
    }
}
