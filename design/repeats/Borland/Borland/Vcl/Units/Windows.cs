/*
 * Wraps a few Win32 calls from kernel32 and user32 for managed callers: creating a mutex, reading
 * the caret position, closing a handle, getting a device context and sending a window message. It
 * also packs two 16-bit words into an lParam. CreateMutex is a thin layer over the raw
 * _CreateMutex import that turns the LongBool flag into a plain int first. The static constructor
 * runs Initialize, which does nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;

namespace Borland.Vcl.Units
{
  internal sealed class Windows
  {
    static Windows()
    {
      Initialize();
    }

    internal static void Initialize()
    {
    }

    /// <summary>
    /// SetLastError lets a caller read the Win32 error code after a failed call through
    /// Marshal.GetLastWin32Error, and CharSet.Auto picks the ANSI or wide form of the name string.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "CreateMutex", CharSet = CharSet.Auto, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity()]
    [return: THandle]
    internal static extern IntPtr _CreateMutex(IntPtr lpMutexAttributes, int bInitialOwner, string lpName);

    [return: THandle]
    internal static IntPtr CreateMutex(IntPtr lpMutexAttributes, LongBool bInitialOwner, string lpName)
    {
      // Any nonzero LongBool becomes 1 and zero stays 0, so the native call gets a strict 0 or 1.
      return _CreateMutex(lpMutexAttributes, (int)bInitialOwner != 0 ? 1 : 0, lpName);
    }

    [DllImport("user32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern LongBool GetCaretPos(out TPoint lpPoint);

    [DllImport("kernel32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern LongBool CloseHandle([THandle] IntPtr hObject);

    [DllImport("user32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity()]
    [return: THandle]
    internal static extern IntPtr GetDC([THandle] IntPtr hWnd);

    [return: THandle]
    internal static IntPtr MakeLParam(ushort l, ushort h)
    {
      // The low word goes in bits 0 to 15 and the high word in bits 16 to 31; for example, l = 5
      // and h = 3 give 3 * 65536 + 5 = 196613.
      return new IntPtr(l | h << 16);
    }

    [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity()]
    [return: THandle]
    internal static extern IntPtr SendMessage([THandle] IntPtr hWnd, uint Msg, [THandle] IntPtr wParam, [THandle] IntPtr lParam);

    /// <summary>
    /// Holds one private field per Windows type name, each typed as the managed type that name maps
    /// to, such as BOOL to LongBool and tagPoint to TPoint.
    /// </summary>
    private sealed class TypeHolder
    {
      private LongBool BOOL;
      private IntPtr LPCWSTR;
      private IntPtr PSID;
      private IntPtr PSECURITY_DESCRIPTOR;
      private IntPtr FARPROC;
      private IntPtr TFarProc;
      private IntPtr PROC_22;
      private TPoint TPoint;
      private TPoint tagPoint;
      private TPoint _POINTL;
      private TPoint TPointL;
      private IntPtr ENUMRESTYPEPROC;
      private IntPtr ENUMRESNAMEPROC;
      private IntPtr ENUMRESLANGPROC;
      private IntPtr TWinTrustSubject;
      private IntPtr HDEVNOTIFY;
    }

  }
}
