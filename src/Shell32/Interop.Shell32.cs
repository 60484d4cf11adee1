namespace Shell32
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so callers
    /// reach these members through the listed interfaces; ComSourceInterfaces lets managed handlers
    /// subscribe to the DShellFolderViewEvents source.
    /// </summary>
    [ComImport, Guid("62112AA1-EBE4-11CF-A5FB-0020AFE7292D"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("Shell32.DShellFolderViewEvents"), ClassInterface(ClassInterfaceType.None)]
    internal class ShellFolderViewClass : IShellFolderViewDual3, ShellFolderView
    {
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FolderItems SelectedItems();
        /// <summary>
        /// The item is passed by reference and marshalled as a VARIANT, so the caller's object may
        /// be written back after the call.
        /// </summary>
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SelectItem([In, MarshalAs(UnmanagedType.Struct)] ref object pvfi, [In] int dwFlags);
        /// <summary>
        /// The BSTR result is converted to a managed string; vx and vy are optional VARIANT
        /// arguments.
        /// </summary>
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string PopupItemMenu([In, MarshalAs(UnmanagedType.Interface)] FolderItem pfi, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vx, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vy);
        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SelectItemRelative([In] int iRelative);
        [DispId(0x60040008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FilterView([In, MarshalAs(UnmanagedType.BStr)] string bstrFilterText);
    }

    /// <summary>
    /// Like the class above it raises DShellFolderViewEvents, but its type library flags also mark
    /// it hidden.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FCanCreate), Guid("9BA05971-F6A8-11CF-A442-00A0C90A8F39"), ComSourceInterfaces("Shell32.DShellFolderViewEvents"), ClassInterface(ClassInterfaceType.None)]
    internal class ShellFolderViewOCClass : IFolderViewOC, ShellFolderViewOC
    {
        /// <summary>
        /// The argument is marshalled as an IDispatch pointer, so it must be a COM-visible object.
        /// </summary>
        [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetFolderView([In, MarshalAs(UnmanagedType.IDispatch)] object pdisp);
    }

    /// <summary>
    /// Unlike the two view classes, this one declares no event source interface and no type library
    /// flags.
    /// </summary>
    [ComImport, Guid("11219420-1768-11D1-95BE-00609797EA4F"), ClassInterface(ClassInterfaceType.None)]
    internal class ShellLinkObjectClass : IShellLinkDual2, ShellLinkObject
    {
        [DispId(0x6002000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Resolve([In] int fFlags);
        /// <summary>
        /// The icon path comes back through the out BSTR, and the int is the method's return value.
        /// </summary>
        [DispId(0x6002000d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetIconLocation([MarshalAs(UnmanagedType.BStr)] out string pbs);
        [DispId(0x6002000e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetIconLocation([In, MarshalAs(UnmanagedType.BStr)] string bs, [In] int iIcon);
        [DispId(0x6002000f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Save([In, Optional, MarshalAs(UnmanagedType.Struct)] object vWhere);
    }
}
