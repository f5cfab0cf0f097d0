// Stands in for the VCL for .NET Classes unit's IDesignerNotify and EComponentError.
namespace Borland.Vcl
{
	public interface IDesignerNotify { }

	public class EComponentError : System.Exception
	{
		public EComponentError(string Msg) : base(Msg) { }
	}
}
