/*
 * Declares a COM interop view of the Windows Script Host shortcut object. It exposes Save and five
 * properties: four strings marshalled as BSTR, and WindowStyle as an int. ComImport with the Guid
 * makes the runtime treat it as the COM interface, and TypeIdentifier lets it count as equivalent
 * to the same interface declared in other assemblies. Each property's getter and setter share one
 * DispId. Callers set the properties first and then call Save to write the shortcut.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWshRuntimeLibrary
{
    [CompilerGenerated]
    [TypeIdentifier("f935dc23-1cf0-11d0-adb9-00c04fd58a0b", "IWshRuntimeLibrary.IWshShortcut")]
    [Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    [DefaultMember("FullName")]
    [ComImport]
    public interface IWshShortcut
    {
        [DispId(2001)]
        void Save();

        [DispId(1001)]
        string Description { [param: In] [param: MarshalAs(UnmanagedType.BStr)] [DispId(1001)] set; [return: MarshalAs(UnmanagedType.BStr)] [DispId(1001)] get; }

        [DispId(1003)]
        string IconLocation { [param: In] [param: MarshalAs(UnmanagedType.BStr)] [DispId(1003)] set; [return: MarshalAs(UnmanagedType.BStr)] [DispId(1003)] get; }

        [DispId(1005)]
        string TargetPath { [param: In] [param: MarshalAs(UnmanagedType.BStr)] [DispId(1005)] set; [return: MarshalAs(UnmanagedType.BStr)] [DispId(1005)] get; }

        [DispId(1006)]
        int WindowStyle { [param: In] [DispId(1006)] set; [DispId(1006)] get; }

        [DispId(1007)]
        string WorkingDirectory { [param: In] [param: MarshalAs(UnmanagedType.BStr)] [DispId(1007)] set; [return: MarshalAs(UnmanagedType.BStr)] [DispId(1007)] get; }
    }
}
