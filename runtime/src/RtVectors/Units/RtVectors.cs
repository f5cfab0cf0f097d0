/*
 * Holds unit-level startup for the vector and list link types, plus one public byte constant. The
 * static constructor forces twenty-one unit classes, from the base runtime through the XML,
 * database and IO units, to initialize in order, then calls the empty InitializeVectors. TestDemo,
 * when called, creates a named Win32 mutex and, if that mutex did not exist before, shows an error
 * dialog and halts the process.
 */
using System;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using RtGDI.Units;

namespace RtVectors.Units
{
	public sealed class RtVectors
	{
		/// <summary>
		/// The value 128 is a const, so other code that reads it has it fixed in when that code is
		/// built. Changing it here does not reach such code until that code is built again.
		/// </summary>
		public const global::System.Byte MinMemInc = 128;
		/// <summary>
		/// Names the list link and the boolean, integer, single and point vector types through one
		/// private field per type, each named after its type.
		/// </summary>
		private class VectorTypes
		{
			private TRtListLink TRtListLink;
			private TRtBooleanVector TRtBooleanVector;
			private TRtIntegerVector TRtIntegerVector;
			private TRtSingleVector TRtSingleVector;
			private TRtPointVector TRtPointVector;
		}
		/// <summary>
		/// Each entry runs only if that type has not initialized yet. An initializer that throws
		/// raises TypeInitializationException here, and the remaining entries and InitializeVectors
		/// are skipped.
		/// </summary>
		static RtVectors()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.IniFiles).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtGDI.Units.RtGDI).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlIntf).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlDoc).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Db).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.DBCtrls).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Math).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
			// These four units are initialized after the XML, database and dialog units listed
			// above them.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtSeries.Units.RtSeries).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtLocalize.Units.RtLocalize).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtStringFunctions.Units.RtStringFunctions).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtIO.Units.RtIO).TypeHandle);
			// Called last, so code added here can rely on every unit listed above.
			InitializeVectors();
		}
		
		internal static void TestDemo()
		{
			global::System.UInt32 mLastError;
			global::System.Int32 mResult;
			mResult = global::Borland.Vcl.Units.Windows.CreateMutex(global::System.IntPtr.Zero, false, @"Ms990469566");
			mLastError = global::Borland.Vcl.Units.Windows.GetLastError();
			// A valid handle with GetLastError zero means this call created the mutex. When it
			// already existed, the error is ERROR_ALREADY_EXISTS and the method returns without
			// further action.
			if (!(mResult == 0)
			    && mLastError == 0
			)
			{
				// Releases the new handle before the dialog.
				global::Borland.Vcl.Units.Windows.CloseHandle(mResult);
				global::Borland.Vcl.Units.Dialogs.MessageDlg("Rt-Tools2D - Demo Version!\ronly running with Borland - CodeGear IDE", global::Borland.Vcl.TMsgDlgType.mtError, global::Borland.Vcl.TMsgDlgButtons.mbAbort, 0);
				// Ends the process after the dialog closes, so the caller of TestDemo does not
				// continue.
				global::Borland.Delphi.Units.System.HALT();
			}
		}
		
		/// <summary>
		/// Has an empty body, so startup consists only of the forced initializers.
		/// </summary>
		public static void InitializeVectors()
		{
		}
	}
}
