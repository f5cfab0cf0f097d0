// Stands in for the IniFiles unit (TCustomIniFile, TMemIniFile, TIniFile): sections of name=value lines kept in memory and on disk.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Borland.Vcl
{
	public abstract class TCustomIniFile
	{
		protected TCustomIniFile(string FileName)
		{
			this.FileName = FileName;
		}

		public readonly string FileName;

		public abstract string ReadString(string Section, string Ident, string Default);
		public abstract void WriteString(string Section, string Ident, string Value);
		public abstract void UpdateFile();

		public int ReadInteger(string Section, string Ident, int Default)
		{
			string s = ReadString(Section, Ident, "");
			int r;
			if (s.StartsWith("$") && int.TryParse(s.Substring(1), NumberStyles.HexNumber, null, out r))
				return r;
			return int.TryParse(s, out r) ? r : Default;
		}

		public void WriteInteger(string Section, string Ident, int Value)
		{
			WriteString(Section, Ident, Value.ToString());
		}

		public bool ReadBool(string Section, string Ident, bool Default)
		{
			return ReadInteger(Section, Ident, Default ? 1 : 0) != 0;
		}

		public void WriteBool(string Section, string Ident, bool Value)
		{
			WriteString(Section, Ident, Value ? "1" : "0");
		}
	}

	public class TMemIniFile : TCustomIniFile
	{
		List<KeyValuePair<string, List<KeyValuePair<string, string>>>> FSections = new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();

		public TMemIniFile(string FileName) : base(FileName)
		{
			if (string.IsNullOrEmpty(FileName) || !File.Exists(FileName))
				return;
			List<KeyValuePair<string, string>> l = null;
			foreach (string raw in File.ReadAllLines(FileName))
			{
				string line = raw.Trim();
				if (line.Length == 0 || line[0] == ';')
					continue;
				if (line[0] == '[' && line.EndsWith("]"))
					l = Find(line.Substring(1, line.Length - 2), true);
				else if (l != null)
				{
					int p = line.IndexOf('=');
					if (p >= 0)
						l.Add(new KeyValuePair<string, string>(line.Substring(0, p).Trim(), line.Substring(p + 1)));
				}
			}
		}

		List<KeyValuePair<string, string>> Find(string Section, bool Create)
		{
			foreach (var s in FSections)
				if (string.Equals(s.Key, Section, StringComparison.OrdinalIgnoreCase))
					return s.Value;
			if (!Create)
				return null;
			var l = new List<KeyValuePair<string, string>>();
			FSections.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(Section, l));
			return l;
		}

		static int IndexOf(List<KeyValuePair<string, string>> l, string Ident)
		{
			for (int i = 0; i < l.Count; i++)
				if (string.Equals(l[i].Key, Ident, StringComparison.OrdinalIgnoreCase))
					return i;
			return -1;
		}

		public override string ReadString(string Section, string Ident, string Default)
		{
			var l = Find(Section, false);
			int i = l == null ? -1 : IndexOf(l, Ident);
			return i < 0 ? Default : l[i].Value;
		}

		public override void WriteString(string Section, string Ident, string Value)
		{
			var l = Find(Section, true);
			int i = IndexOf(l, Ident);
			var p = new KeyValuePair<string, string>(Ident, Value ?? "");
			if (i < 0)
				l.Add(p);
			else
				l[i] = p;
		}

		public override void UpdateFile()
		{
			if (string.IsNullOrEmpty(FileName))
				return;
			StringBuilder b = new StringBuilder();
			foreach (var s in FSections)
			{
				b.Append('[').Append(s.Key).Append("]\r\n");
				foreach (var p in s.Value)
					b.Append(p.Key).Append('=').Append(p.Value).Append("\r\n");
				b.Append("\r\n");
			}
			File.WriteAllText(FileName, b.ToString());
		}
	}

	/// <summary>
	/// Unlike Delphi's TIniFile, which reads and writes the file on every call, this stub reads the
	/// file once in the constructor and answers later reads from memory. Each WriteString, and so
	/// each WriteInteger and WriteBool, rewrites the whole file through UpdateFile.
	/// </summary>
	public class TIniFile : TMemIniFile
	{
		public TIniFile(string FileName) : base(FileName) { }

		public override void WriteString(string Section, string Ident, string Value)
		{
			base.WriteString(Section, Ident, Value);
			UpdateFile();
		}
	}
}

namespace Borland.Vcl.Units
{
	public static class IniFiles
	{
	}
}
