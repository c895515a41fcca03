namespace Microsoft.Office.Core
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Embedded interop view of the base dispatch interface of Office objects; no member is called.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("000C0300-0000-0000-C000-000000000046")]
    public interface _IMsoDispObj
    {
    }
}
