// Stands in for the Registry unit (TRegistryIniFile) over Microsoft.Win32.Registry, which Mono keeps in files.
using System;
using Microsoft.Win32;

namespace Borland.Vcl
{
	/// <summary>
	/// Integers and booleans are stored as strings here, unlike Delphi's TRegistryIniFile, which
	/// writes REG_DWORD values.
	/// </summary>
	public class TRegistryIniFile : TCustomIniFile
	{
		RegistryKey FKey;

		public TRegistryIniFile(string FileName) : base(FileName)
		{
			FKey = Registry.CurrentUser.CreateSubKey(FileName);
		}

		public override string ReadString(string Section, string Ident, string Default)
		{
			using (RegistryKey k = FKey.OpenSubKey(Section))
			{
				object v = k == null ? null : k.GetValue(Ident);
				return v == null ? Default : Convert.ToString(v);
			}
		}

		public override void WriteString(string Section, string Ident, string Value)
		{
			using (RegistryKey k = FKey.CreateSubKey(Section))
				k.SetValue(Ident, Value ?? "");
		}

		public override void UpdateFile()
		{
			FKey.Flush();
		}

		public void Free()
		{
			FKey.Close();
		}
	}
}

namespace Borland.Vcl.Units
{
	public static class Registry
	{
	}
}
