/*
 * Declares the part of Office's popup command bar control that this program uses: caption, tag,
 * visibility, deletion and the child control collection. It extends CommandBarControl, and its
 * GUID ties it to the Office type library's interface.
 */
namespace Microsoft.Office.Core
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    [TypeIdentifier, Guid("000C030A-0000-0000-C000-000000000046"), ComImport]
    public interface CommandBarPopup : CommandBarControl, _IMsoOleAccDispObj, IAccessible
    {
        /// <summary>
        /// Strings cross the COM boundary as BSTRs, so the getter and setter share one DispId and
        /// both marshal as UnmanagedType.BStr.
        /// </summary>
        string Caption { [DispId(0x60040003)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60040003)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x60040007)]
        void Delete([In, Optional, MarshalAs(UnmanagedType.Struct)] object Temporary);

        string Tag { [DispId(0x60040023)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60040023)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        bool Visible { [DispId(0x60040029)] get; [DispId(0x60040029)] [param: In] set; }

        /// <summary>
        /// Items under the popup are reached through this collection, so a menu is filled by
        /// calling Add on it.
        /// </summary>
        CommandBarControls Controls { [DispId(0x60050001)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
