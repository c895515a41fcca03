namespace Microsoft.Office.Core
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Embedded interop view of an explorer's command bars; only the menu bar is used.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("000C0302-0000-0000-C000-000000000046")]
    public interface CommandBars : _IMsoDispObj
    {
        CommandBar ActiveMenuBar { [DispId(0x60030001)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
