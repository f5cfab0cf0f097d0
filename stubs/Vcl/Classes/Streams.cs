// Stands in for the Classes unit's streams (TStream, TMemoryStream, TFileStream) over System.IO.
using System;
using System.IO;

namespace Borland.Vcl
{
	public abstract class TStream
	{
		protected internal Stream FStream;

		public static implicit operator Stream(TStream S)
		{
			return S == null ? null : S.FStream;
		}

		public long Position { get { return FStream.Position; } set { FStream.Position = value; } }
		public long Size { get { return FStream.Length; } set { FStream.SetLength(value); } }

		public int Read(byte[] Buffer, int Offset, int Count)
		{
			int n = 0;
			while (n < Count)
			{
				int r = FStream.Read(Buffer, Offset + n, Count - n);
				if (r <= 0)
					break;
				n += r;
			}
			return n;
		}

		public int Read(ref byte[] Buffer, int Count)
		{
			if (Buffer == null || Buffer.Length < Count)
				Array.Resize(ref Buffer, Count);
			return Read(Buffer, 0, Count);
		}

		public unsafe int Read<T>(ref T Buffer, int Count) where T : unmanaged
		{
			byte[] b = new byte[Math.Max(Count, sizeof(T))];
			int n = Read(b, 0, Count);
			fixed (T* p = &Buffer)
			{
				byte* d = (byte*)p;
				for (int i = 0; i < Math.Min(n, sizeof(T)); i++)
					d[i] = b[i];
			}
			return n;
		}

		public int Write(byte[] Buffer, int Offset, int Count)
		{
			FStream.Write(Buffer, Offset, Count);
			return Count;
		}

		public int Write(byte[] Buffer, int Count)
		{
			return Write(Buffer, 0, Count);
		}

		public unsafe int Write<T>(T Buffer, int Count) where T : unmanaged
		{
			byte[] b = new byte[Math.Max(Count, sizeof(T))];
			byte* s = (byte*)&Buffer;
			for (int i = 0; i < Math.Min(Count, sizeof(T)); i++)
				b[i] = s[i];
			return Write(b, 0, Count);
		}

		public long CopyFrom(TStream Source, long Count)
		{
			if (Count == 0)
			{
				Source.Position = 0;
				Count = Source.Size;
			}
			byte[] b = new byte[65536];
			long left = Count;
			while (left > 0)
			{
				int n = Source.Read(b, 0, (int)Math.Min(left, b.Length));
				// A source that ends early throws EndOfStreamException in this stub, where
				// Delphi's CopyFrom raises EReadError.
				if (n == 0)
					throw new EndOfStreamException();
				Write(b, 0, n);
				left -= n;
			}
			return Count;
		}

		public void Free()
		{
			FStream.Dispose();
		}
	}

	public class TMemoryStream : TStream
	{
		public TMemoryStream()
		{
			FStream = new MemoryStream();
		}
	}

	public class TFileStream : TStream
	{
		/// <summary>
		/// A file that cannot be opened or created fails with a System.IO exception here, not with
		/// Delphi's EFOpenError or EFCreateError.
		/// </summary>
		public TFileStream(string FileName, int Mode)
		{
			FileAccess access = (Mode & 3) == 0 ? FileAccess.Read : (Mode & 3) == 1 ? FileAccess.Write : FileAccess.ReadWrite;
			FileShare share = (Mode & 0xF0) == 0x10 ? FileShare.None : (Mode & 0xF0) == 0x20 ? FileShare.Read : (Mode & 0xF0) == 0x30 ? FileShare.Write : FileShare.ReadWrite;
			if (Mode == Units.Classes.fmCreate)
				FStream = new FileStream(FileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
			else
				FStream = new FileStream(FileName, FileMode.Open, access, share);
		}
	}
}
