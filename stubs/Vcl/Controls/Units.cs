// Stands in for the unit classes of the controls' units (their class constructors are run by the project's units).
using System.Drawing;
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
	public sealed class TCaptionAttribute : System.Attribute { }
	public enum THelpType { htKeyword, htContext }
	public enum THelpContext { }

	public class TMouse
	{
		public TPoint CursorPos
		{
			get { Point p = WF.Cursor.Position; return new TPoint(p.X, p.Y); }
			set { WF.Cursor.Position = new Point(value.X, value.Y); }
		}
	}
}

namespace Borland.Vcl.Units
{
	public static class Controls
	{
		public const int mrNone = 0, mrOk = 1, mrCancel = 2, mrAbort = 3, mrRetry = 4, mrIgnore = 5, mrYes = 6, mrNo = 7, mrAll = 8, mrNoToAll = 9, mrYesToAll = 10;
		public const TCursor crDefault = TCursor.crDefault, crArrow = TCursor.crArrow, crCross = TCursor.crCross, crIBeam = TCursor.crIBeam,
			crSizeNS = TCursor.crSizeNS, crSizeWE = TCursor.crSizeWE, crHSplit = TCursor.crHSplit, crVSplit = TCursor.crVSplit,
			crHourGlass = TCursor.crHourGlass, crNo = TCursor.crNo, crHandPoint = TCursor.crHandPoint, crSizeAll = TCursor.crSizeAll, crDrag = TCursor.crDrag;
		public const int CM_BASE = 0xB000, CM_HITTEST = CM_BASE + 10, CM_VISIBLECHANGED = CM_BASE + 11, CM_FONTCHANGED = CM_BASE + 17, CM_TEXTCHANGED = CM_BASE + 18,
			CM_MOUSEENTER = CM_BASE + 19, CM_MOUSELEAVE = CM_BASE + 20, CM_SYSCOLORCHANGE = CM_BASE + 25, CM_ENTER = CM_BASE + 26, CM_EXIT = CM_BASE + 27;
		public static bool NewStyleControls = true;
		public static readonly TMouse Mouse = new TMouse();

		/// <summary>
		/// Empty in this stub, so nothing is painted; in the VCL this erases the background by
		/// having the control's parent paint itself into DC.
		/// </summary>
		public static void PerformEraseBackground(TControl Control, uint DC) { }
	}

	public static class StdCtrls { }
	public static class ExtCtrls { }
	public static class ComCtrls { }
	public static class Buttons { }
	public static class Menus { }
	public static class ToolWin { }
	public static class Grids { }
	public static class ActnList { }
	public static class CommCtrl { }
	public static class DBCtrls { }
	public static class RichEdit { }
}

// Namespaces the code names in using directives.
namespace Borland.Vcl.Controls { static class Unit { } }
namespace Borland.Vcl.Buttons { static class Unit { } }
namespace Borland.Vcl.ExtCtrls { static class Unit { } }
