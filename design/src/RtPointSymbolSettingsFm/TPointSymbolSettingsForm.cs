/*
 * Edits a set of point symbol settings in a dialog, working on its own copy held in FSettings.
 * Assigning PointSymbolSettings copies the given values in and loads every control with FCanSet
 * off, so the change events fired while loading do not write back; after that, each handler copies
 * its control's value into FSettings. Changes to colors, line width or size are also pushed to
 * SymbolsList by InvalidateList so its preview matches. Reading PointSymbolSettings returns the
 * internal copy, which the form frees in Destroy.
 */
using System;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtFloatEdit;
using RtColorPicker;
using RtPointSymbolsList;
using RtStyles;

namespace RtPointSymbolSettingsFm
{
	[TUnitName("RtPointSymbolSettingsFm")]
	public partial class TPointSymbolSettingsForm : TForm
	{
		public TBitBtn OKBtn;
		public TBitBtn CancelBtn;
		public TCheckBox VisibleCheck;
		public TRtNumericUpDn WidthUpDn;
		public TRtNumericUpDn SizeUpDn;
		public TRtColorPickCombo FillPick;
		public TRtColorPickCombo BorderPick;
		public TLabel Label1;
		public TLabel Label3;
		public TLabel Label4;
		public TLabel Label6;
		public TLabel Label7;
		public TRtPointSymbolsList SymbolsList;
		/// <summary>
		/// False while SetSettings loads the controls; the change handlers ignore events until it
		/// is set again.
		/// </summary>
		bool FCanSet;
		TRtPointSymbolSettings FSettings;
		bool Disposed_;

		public void VisibleCheckClick(object Sender)
		{
			if (FCanSet)
				FSettings.Visible = VisibleCheck.Checked;
		}

		public void BorderPickChanged(object Sender)
		{
			if (FCanSet)
			{
				FSettings.BorderColor = BorderPick.ActiveColor;
				InvalidateList();
			}
		}

		public void FillPickChanged(object Sender)
		{
			if (FCanSet)
			{
				FSettings.FillColor = FillPick.ActiveColor;
				InvalidateList();
			}
		}

		public void WidthUpDnValueChanged(object Sender)
		{
			if (FCanSet)
			{
				FSettings.BorderLineWidth = (float)(WidthUpDn.Value);
				InvalidateList();
			}
		}

		public void SymbolsListValueChanged(object Sender)
		{
			if (FCanSet)
				FSettings.PointSymbol = SymbolsList.Symbol;
		}

		public void SizeUpDnValueChanged(object Sender)
		{
			if (FCanSet)
			{
				FSettings.Size = (float)(SizeUpDn.Value);
				InvalidateList();
			}
		}

		void SetSettings(TRtPointSymbolSettings Value)
		{
			FCanSet = false;
			// Assign copies the values, so later edits in the form do not change the caller's
			// object.
			FSettings.Assign(Value);
			VisibleCheck.Checked = FSettings.Visible;
			WidthUpDn.Value = FSettings.BorderLineWidth;
			SizeUpDn.Value = FSettings.Size;
			FillPick.ActiveColor = FSettings.FillColor;
			BorderPick.ActiveColor = FSettings.BorderColor;
			SymbolsList.Symbol = FSettings.PointSymbol;
			InvalidateList();
			FCanSet = true;
		}

		void InvalidateList()
		{
			SymbolsList.SymbolBorderColor = FSettings.BorderColor;
			SymbolsList.SymbolBorderLineWidth = FSettings.BorderLineWidth;
			SymbolsList.SymbolFillColor = FSettings.FillColor;
			// The item height is the symbol size plus 4, rounded up; a size of 10.5 gives a height
			// of 15.
			SymbolsList.ItemHeight = Borland.Vcl.Units.Math.Ceil(FSettings.Size + 4);
		}

		public TPointSymbolSettingsForm(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
			// The form owns this copy, and Destroy frees it.
			FSettings = new TRtPointSymbolSettings(null);
		}

		public TPointSymbolSettingsForm(System.ComponentModel.Component AOwner, int Dummy, TCustomForm.__n0be0df517a220723ab663310 h) : base(AOwner, Dummy, h)
		{
		}

		public override void Destroy()
		{
			if (Disposed_) return;
			FSettings.Free();
			base.Destroy();
			Disposed_ = true;
		}

		[System.ComponentModel.Browsable(false)]
		public TRtPointSymbolSettings PointSymbolSettings { get { { TRtPointSymbolSettings Result = FSettings; return Result; } } set { SetSettings(value); } }
	}
} /* RtPointSymbolSettingsFm */
