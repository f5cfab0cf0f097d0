/*
 * Forces a long list of runtime, VCL, XML, database and sibling units to initialise from its
 * static constructor, then calls InitializeVectors. TestDemo repeats the named-mutex check and
 * ends the process with an error dialog when the mutex name was not already open. The public
 * constant MinMemInc is a compile-time byte. The nested holder declares private static fields for
 * the list-link type and the boolean, integer, single and point vector types.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace RtVectors.Units
{
	public sealed class RtVectors
	{
		/// <summary>
		/// Being const, its value is copied at compile time into any assembly that reads it, so
		/// changing it requires rebuilding those callers.
		/// </summary>
		public const byte MinMemInc = 128;
		
		/// <summary>
		/// Runs once before first use; the 21 RunClassConstructor calls go in listed order and skip
		/// units already initialised, and InitializeVectors comes after them.
		/// </summary>
		static RtVectors()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.IniFiles).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtGDI.Units.RtGDI).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlIntf).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlDoc).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Db).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.DBCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Math).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtSeries.Units.RtSeries).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtLocalize.Units.RtLocalize).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtStringFunctions.Units.RtStringFunctions).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtIO.Units.RtIO).TypeHandle);
			InitializeVectors();
		}
		
		internal static void TestDemo()
		{
			// Under Win32 rules, a non-zero handle with GetLastError 0 means this call created the
			// name. Only then is the handle closed, the dialog shown with an abort button and
			// System.Halt called, so no code after it runs on that path.
			int Mtx = (int)(global::Borland.Vcl.Units.Windows.CreateMutex(System.IntPtr.Zero, (Borland.Delphi.LongBool)(0), "Ms990469566")); /* local */
			if (Mtx != 0)
			{
				if (global::Borland.Vcl.Units.Windows.GetLastError() == 0)
				{
					global::Borland.Vcl.Units.Windows.CloseHandle(Mtx);
					global::Borland.Vcl.Units.Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE", global::Borland.Vcl.TMsgDlgType.mtError, global::Borland.Vcl.TMsgDlgButtons.mbAbort, 0);
					global::Borland.Delphi.Units.System.Halt();
				}
			}
		}
		
		public static void InitializeVectors()
		{
		}
		private static class VectorTypeHolder
		{
			private static TRtListLink TRtListLink;
			private static TRtBooleanVector TRtBooleanVector;
			private static TRtIntegerVector TRtIntegerVector;
			private static TRtSingleVector TRtSingleVector;
			private static TRtPointVector TRtPointVector;
		}
	}
}
