/*
 * Gives the program direct calls into kernel32, gdi32 and user32 for mutexes, global memory, the
 * clipboard, device contexts, clip regions, colours, carets, and drawing of text and frames, plus
 * a few drawing flags. Handles are passed as int or uint values, and the CreateMutex wrapper turns
 * a LongBool into the 0 or 1 the native call takes. Every import sets SetLastError, so the Win32
 * error code of a failed call is kept for the caller. The static constructor starts System and
 * Types before this unit.
 */
#pragma warning disable 1591
namespace Borland.Vcl.Units
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using System.Security;
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>
    /// "Unit Windows" 
    /// </summary>
    internal sealed class Windows
    {
        
        /// <summary>
        /// Each private field pairs a Windows type name with the .NET type that stands for it here:
        /// BOOL is a LongBool, pointer and callback types are IntPtr, and the draw-item names are
        /// tagDRAWITEMSTRUCT. No code here reads these fields.
        /// </summary>
        private sealed class WinTypeAliases
        {
            
            private Borland.Delphi.LongBool BOOL;
            
            private IntPtr PSID;
            
            private IntPtr PSECURITY_DESCRIPTOR;
            
            private IntPtr FARPROC;
            
            private IntPtr TFarProc;
            
            private IntPtr PROC_22;
            
            private TRect TRect;
            
            private IntPtr ENUMRESTYPEPROC;
            
            private IntPtr ENUMRESNAMEPROC;
            
            private IntPtr ENUMRESLANGPROC;
            
            private IntPtr TWinTrustSubject;
            
            private tagDRAWITEMSTRUCT TDrawItemStruct;
            
            private tagDRAWITEMSTRUCT DRAWITEMSTRUCT;
            
            private IntPtr HDEVNOTIFY;
        }
        
        /// <summary>
        /// These are bit flags and are combined with OR. For example, DT_CENTER | DT_VCENTER is 5,
        /// and DFCS_BUTTONPUSH | DFCS_PUSHED is 0x210 for a pressed button face. BF_RECT is 0xF,
        /// which sets all four edge bits (1, 2, 4 and 8). DT_CALCRECT makes DrawText measure the
        /// text without drawing it.
        /// </summary>
        internal const int DT_CENTER = 1, DT_VCENTER = 4, DT_CALCRECT = 0x400, DFC_BUTTON = 4, DFCS_BUTTONPUSH = 0x10, DFCS_PUSHED = 0x200, DFCS_ADJUSTRECT = 0x2000, BF_RECT = 0xF;
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("kernel32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="CloseHandle")]
        internal static extern Borland.Delphi.LongBool CloseHandle(int hObject);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("kernel32.dll", SetLastError=true, CharSet=CharSet.Auto, EntryPoint="CreateMutex")]
        internal static extern int _CreateMutex(IntPtr lpMutexAttributes, int bInitialOwner, string lpName);
        
        /// <summary>
        /// Any nonzero bInitialOwner becomes 1 and zero stays 0. For example, a LongBool holding -1
        /// is passed as 1. The result is the native mutex handle, or 0 on failure.
        /// </summary>
        internal static int CreateMutex(IntPtr lpMutexAttributes, Borland.Delphi.LongBool bInitialOwner, string lpName)
        {
            int _pr2_Result = _CreateMutex(lpMutexAttributes, (((int)(bInitialOwner)) != 0) ? 1 : 0, lpName);
            return _pr2_Result;
        }
        
        /// <summary>
        /// A memory handle is normally used in this order: GlobalAlloc, then GlobalLock to get a
        /// pointer, write the data, then GlobalUnlock. After that the handle is either given to
        /// SetClipboardData or released with GlobalFree.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("kernel32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="GlobalAlloc")]
        internal static extern int GlobalAlloc(uint uFlags, uint dwBytes);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("kernel32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="GlobalFree")]
        internal static extern int GlobalFree(int hMem);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("kernel32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="GlobalLock")]
        internal static extern IntPtr GlobalLock(int hMem);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("kernel32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="GlobalUnlock")]
        internal static extern Borland.Delphi.LongBool GlobalUnlock(int hMem);
        
        /// <summary>
        /// Returns the System unit's GetLastError value converted to uint, so callers of this unit
        /// get the error code in the same unsigned form as the other Win32 values here.
        /// </summary>
        internal static uint GetLastError()
        {
            uint _pr4_Result = (uint)Borland.Delphi.Units.System.GetLastError();
            return _pr4_Result;
        }
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("gdi32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="BitBlt")]
        internal static extern Borland.Delphi.LongBool BitBlt([HDC()] uint DestDC, int X, int Y, int Width, int Height, [HDC()] uint SrcDC, int XSrc, int YSrc, uint Rop);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("gdi32.dll", SetLastError=true, CharSet=CharSet.Auto, EntryPoint="CreateDC")]
        [return: HDC()]
        internal static extern uint CreateDC(string lpszDriver, IntPtr lpszDevice, IntPtr lpszOutput, IntPtr lpdvmInit);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("gdi32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="CreateRectRgn")]
        [return: HRGN()]
        internal static extern uint CreateRectRgn(int p1, int p2, int p3, int p4);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("gdi32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="DeleteDC")]
        internal static extern Borland.Delphi.LongBool DeleteDC([HDC()] uint DC);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("gdi32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="DeleteObject")]
        internal static extern Borland.Delphi.LongBool DeleteObject([HGDIOBJ()] uint p1);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("gdi32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="ExtSelectClipRgn")]
        internal static extern int ExtSelectClipRgn([HDC()] uint DC, [HRGN()] uint Region, int Mode);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("gdi32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="SelectClipRgn")]
        internal static extern int SelectClipRgn([HDC()] uint DC, [HRGN()] uint Region);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("gdi32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="SetBkColor")]
        internal static extern uint SetBkColor([HDC()] uint DC, uint Color);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("gdi32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="SetMiterLimit")]
        internal static extern Borland.Delphi.LongBool SetMiterLimit([HDC()] uint DC, float NewLimit, IntPtr OldLimit);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("gdi32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="SetTextColor")]
        internal static extern uint SetTextColor([HDC()] uint DC, uint Color);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="CloseClipboard")]
        internal static extern Borland.Delphi.LongBool CloseClipboard();
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="DrawEdge")]
        internal static extern Borland.Delphi.LongBool DrawEdge([HDC()] uint hdc, ref TRect qrc, uint edge, uint grfFlags);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="DrawFrameControl")]
        internal static extern Borland.Delphi.LongBool DrawFrameControl([HDC()] uint DC, [In()] ref TRect Rect, uint uType, uint uState);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Auto, EntryPoint="DrawText")]
        internal static extern int DrawText([HDC()] uint hDC, string lpString, int nCount, ref TRect lpRect, uint uFormat);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="GetClipboardData")]
        internal static extern int GetClipboardData(uint uFormat);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="GetDC")]
        [return: HDC()]
        internal static extern uint GetDC([HWND()] uint hWnd);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="GetSysColor")]
        internal static extern uint GetSysColor(int nIndex);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="HideCaret")]
        internal static extern Borland.Delphi.LongBool HideCaret([HWND()] uint hWnd);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="InflateRect")]
        internal static extern Borland.Delphi.LongBool InflateRect(ref TRect lprc, int dx, int dy);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="OpenClipboard")]
        internal static extern Borland.Delphi.LongBool OpenClipboard([HWND()] uint hWndNewOwner);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Auto, EntryPoint="RegisterClipboardFormat")]
        internal static extern uint RegisterClipboardFormat(string lpszFormat);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Auto, EntryPoint="SendMessage")]
        internal static extern int SendMessage([HWND()] uint hWnd, uint Msg, int wParam, int lParam);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="SetClipboardData")]
        internal static extern int SetClipboardData(uint uFormat, int hMem);
        
        [SuppressUnmanagedCodeSecurity()]
        [DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="ShowCaret")]
        internal static extern Borland.Delphi.LongBool ShowCaret([HWND()] uint hWnd);
        
        static Windows()
        {
            // Types is started so that types such as TRect are ready before this unit's startup
            // hook runs.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            InitializeWindowsUnit();
        }
        
        internal static void InitializeWindowsUnit()
        {
        }
    }
}
#pragma warning restore 1591
