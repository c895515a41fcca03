namespace Microsoft.Office.Core
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Embedded interop view of one command bar, such as the menu bar.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("000C0304-0000-0000-C000-000000000046")]
    public interface CommandBar : _IMsoOleAccDispObj, IAccessible
    {
        CommandBarControls Controls { [DispId(0x60040005)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Returns the first control that fits every argument given, or null; omitted arguments are
        /// passed as missing and match any control.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6004000A)]
        CommandBarControl FindControl([In, Optional, MarshalAs(UnmanagedType.Struct)] object Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Id, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Tag, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Visible, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Recursive);
    }
}
