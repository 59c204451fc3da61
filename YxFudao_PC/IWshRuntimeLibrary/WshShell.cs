using System.Runtime.InteropServices;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// Stands in for the Windows Script Host shell object of the IWshRuntimeLibrary interop (written
    /// from its caller, YxFudao_PC/UtilityHelper/ShortCutHelper.cs: `new WshShell()` then
    /// CreateShortcut(path) cast to IWshShortcut). WshShell is the coclass interface (IWshShell3);
    /// `new WshShell()` creates the COM class WshShellClass (CLSID 72C24DD5-...). Calls go through
    /// IDispatch by DispId, so only the member used is declared.
    /// </summary>
    [ComImport]
    [Guid("41904400-BE18-11D3-A28B-00104BD35090")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [CoClass(typeof(WshShellClass))]
    public interface WshShell
    {
        /// <summary>
        /// Returns a WshShortcut object for PathLink; nothing is written until its Save is called.
        /// </summary>
        [DispId(1002)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateShortcut([In, MarshalAs(UnmanagedType.BStr)] string PathLink);
    }

    [ComImport]
    [Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8")]
    [ClassInterface(ClassInterfaceType.None)]
    public class WshShellClass
    {
    }
}
