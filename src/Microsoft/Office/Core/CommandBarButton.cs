/*
 * Declares, as an embedded COM interface view, the menu button the add-in creates: Caption and Tag
 * set its text and identity, and Click is raised when the user chooses it. CancelDefault is passed
 * by reference so a handler can stop the built-in action.
 */
namespace Microsoft.Office.Core
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Embedded interop view of a menu button; Click is raised by the host when the user chooses it.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("000C030E-0000-0000-C000-000000000046")]
    public interface CommandBarButton : CommandBarControl, _IMsoOleAccDispObj, IAccessible
    {
        string Caption { [DispId(0x60040003)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60040003)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        string Tag { [DispId(0x60040023)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60040023)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        event _CommandBarButtonEvents_ClickEventHandler Click;
    }

    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core._CommandBarButtonEvents_ClickEventHandler")]
    public delegate void _CommandBarButtonEvents_ClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] CommandBarButton Ctrl, [In, Out] ref bool CancelDefault);
}
