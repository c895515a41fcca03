/*
 * Declares the COM interface for the collection of controls on an Office command bar. The GUID and
 * TypeIdentifier attributes let this declaration be matched to the Office type library's interface
 * of the same identity.
 */
namespace Microsoft.Office.Core
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("000C0306-0000-0000-C000-000000000046"), TypeIdentifier, DefaultMember("Item"), ComImport]
    public interface CommandBarControls : _IMsoDispObj, IEnumerable
    {
        /// <summary>
        /// Each argument is marshalled as a VARIANT and may be omitted. The DispId fixes which
        /// type-library method is invoked, and the new control comes back as a CommandBarControl
        /// interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030000)]
        CommandBarControl Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Id, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Parameter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Before, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Temporary);
    }
}
