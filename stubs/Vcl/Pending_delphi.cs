// Stands in, until their owners declare them, for VCL for .NET types that the delphi part refers to.
namespace Borland.Vcl
{
	public interface IDesignerNotify { }

	public class EComponentError : System.Exception
	{
		public EComponentError(string Msg) : base(Msg) { }
	}
}
