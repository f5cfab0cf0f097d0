/*
 * Orders the start-up of the legend editing unit after the VCL form and control units, the editor
 * widget units and the charting units it depends on. The static constructor forces each listed
 * unit's type initializer, including RtLegend's, and then calls a module hook whose body is empty.
 * A nested holder keeps a single static field of the frame type. Unlike the legend and series
 * units, this unit has no mutex check of its own.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using RtCaptionEdit.Units;
using RtUndoStack.Units;
using RtColorPicker.Units;
using RtFloatEdit.Units;
using RtDashStylesCombo.Units;
using RtLegend.Units;
using RtMarkers.Units;
using RtGradientFrame.Units;
using RtFontDialog.Units;
using Borland.Vcl.Units;
using RtGraphEdit.Units;
using RtGraph2D.Units;
using RtGDI.Units;
using RtIO.Units;
using RtSeries.Units;
using RtLocalize.Units;
using RtStyles.Units;
using RtDrawing.Units;
using RtRichLabel.Units;

namespace RtLegendEdit.Units
{
	public sealed class RtLegendEdit
	{
		/// <summary>
		/// Holds one private static field of type TLegendFrame, named after its type. Only code
		/// inside this holder can reach it, and until that code assigns it, it keeps its default
		/// value.
		/// </summary>
		private static class LegendFrameHolder
		{
			private static TLegendFrame TLegendFrame;
		}

		/// <summary>
		/// Starting this unit also starts RtLegend, and RtLegend in turn lists RtSeries. So loading
		/// this unit brings up both of those units and everything they list. Any unit reached more
		/// than once still initialises only once.
		/// </summary>
		static RtLegendEdit()
		{
			// Dependency initializers run in the order of these calls. The exception is a unit
			// that earlier code, or another unit's list, has already initialised; that call
			// returns at once.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ToolWin).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtCaptionEdit.Units.RtCaptionEdit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtUndoStack.Units.RtUndoStack).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtColorPicker.Units.RtColorPicker).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtFloatEdit.Units.RtFloatEdit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtDashStylesCombo.Units.RtDashStylesCombo).TypeHandle);
			// RtLegend's static constructor only starts its own units and calls an empty hook. It
			// does not call RtLegend's TestDemo check.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtLegend.Units.RtLegend).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtMarkers.Units.RtMarkers).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGradientFrame.Units.RtGradientFrame).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtFontDialog.Units.RtFontDialog).TypeHandle);
			// Here Types is initialised after the editor units above it, while RtDifferential and
			// RtSeries put it near the top of their lists. Since each initializer runs only once,
			// this order matters only if one of the earlier units uses Types while it is starting
			// up.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGraphEdit.Units.RtGraphEdit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGraph2D.Units.RtGraph2D).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGDI.Units.RtGDI).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtIO.Units.RtIO).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtSeries.Units.RtSeries).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtLocalize.Units.RtLocalize).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtStyles.Units.RtStyles).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtDrawing.Units.RtDrawing).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtRichLabel.Units.RtRichLabel).TypeHandle);
			// This is the last step, reached only after every unit listed above has been forced to
			// initialise.
			InitializeEditModule();
		}


		#region Static Methods

		/// <summary>
		/// The body is empty. Calling it from outside just triggers the static constructor, which
		/// runs at most once.
		/// </summary>
		public static void InitializeEditModule()
		{
		}

		#endregion
	}
}
