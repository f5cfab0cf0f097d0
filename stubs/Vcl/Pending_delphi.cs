// Stands in, until their owners declare them, for VCL for .NET types that the delphi part refers to.
using System.ComponentModel;

namespace Borland.Vcl
{
	public class TFiler { }
	public class TReader : TFiler { }
	public class TWriter : TFiler { }
	public class TBasicAction : Component { }
	public delegate void TGetChildProc(Component Child);
	public interface IDesignerNotify { }
}

namespace Borland.Vcl
{
	public class EComponentError : System.Exception
	{
		public EComponentError(string Msg) : base(Msg) { }
	}
}
