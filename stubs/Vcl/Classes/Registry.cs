// Stands in for the Registry unit (TRegistryIniFile) over Microsoft.Win32.Registry, which Mono keeps in files.
using System;
using Microsoft.Win32;

namespace Borland.Vcl
{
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

		public override bool SectionExists(string Section)
		{
			using (RegistryKey k = FKey.OpenSubKey(Section))
				return k != null;
		}

		public override void ReadSection(string Section, TStrings Strings)
		{
			Strings.Clear();
			using (RegistryKey k = FKey.OpenSubKey(Section))
				if (k != null)
					foreach (string n in k.GetValueNames())
						Strings.Add(n);
		}

		public override void ReadSections(TStrings Strings)
		{
			Strings.Clear();
			foreach (string n in FKey.GetSubKeyNames())
				Strings.Add(n);
		}

		public override void EraseSection(string Section)
		{
			FKey.DeleteSubKeyTree(Section, false);
		}

		public override void DeleteKey(string Section, string Ident)
		{
			using (RegistryKey k = FKey.OpenSubKey(Section, true))
				if (k != null)
					k.DeleteValue(Ident, false);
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
