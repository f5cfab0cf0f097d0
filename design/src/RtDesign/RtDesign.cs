/*
 * Supplies design-time property editors. A link editor fills a TRtPropertyTreeForm with the
 * designer root and every form that owns a listed component, shows it modally, reports a change on
 * OK, and also renders the links as one summary string. Three float editors choose a display
 * format from the first selected component, showing date-time or time-span text instead of a plain
 * number and mapping an empty string to and from 0. A color editor edits an integer ARGB value
 * through a tuning dialog, a named-color drop-down and an owner-drawn swatch on a checkered
 * backdrop.
 */
using System;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Design.Units;
using Borland.Vcl.Units;
using RtStyles;
using RtPropertyTree;
using RtPointSymbolSettingsFm;
using RtPropertyLink;
using RtColorPicker;
using RtTuneColors;
using RtAxis;
using RtSeries;
using RtFloatEdit;

namespace RtDesign
{
	[TUnitName("RtDesign")]
	public partial class TRtPropLinkEditor : TPropertyEditor
	{
		/// <summary>
		/// Holds the names collected by GetTheComponent during Edit; it is created in the
		/// constructor, cleared before each collection and freed in Destroy.
		/// </summary>
		TStringList FCompList;

		/// <summary>
		/// Callback handed to Designer.GetComponentNames; each reported name is appended to
		/// FCompList in the order the designer gives it.
		/// </summary>
		void GetTheComponent(string s)
		{
			FCompList.Add(s);
		}

		public override void Edit()
		{
			// The form has no owner, so it is freed explicitly in the finally block, even if
			// building the tree throws.
			TRtPropertyTreeForm PropertyTreeForm = new TRtPropertyTreeForm(null);
			try
			{
				System.ComponentModel.Component mRoot = Designer.GetRoot();
				// The links must be assigned before AddComponentToTree, which adds nothing while
				// the form's link object is null.
				PropertyTreeForm.PropertyLinks = GetObjValue() as TRtPropertyLinks;
				// Climbs the Owner chain so the tree starts from the top-most owner of the
				// designer root.
				while (TComponentHelper.get_Owner(mRoot) != null)
					mRoot = TComponentHelper.get_Owner(mRoot);

				// LastOwner starts at the root, so the root is not added a second time, and an
				// owner is added only when it differs from the owner handled just before.
				System.ComponentModel.Component LastOwner = mRoot;
				FCompList.Clear();

				PropertyTreeForm.PropertyView.Items.Clear();
				PropertyTreeForm.AddComponentToTree(mRoot);

				// Asks for the names of all components; the loop below resolves each name back to
				// its component.
				Designer.GetComponentNames(TypInfo.GetTypeData(typeof(System.ComponentModel.Component)), GetTheComponent);
				int tempVar = 0;
				int tempVar2 = FCompList.Count - 1;
				int I = tempVar;
				if (I <= tempVar2)
				{
					do
					{
						mRoot = Designer.GetComponent(FCompList[I]);
						// Only components whose owner is a TForm count, and it is the owning form,
						// not the component, that becomes a new tree branch.
						if (mRoot != null && (TComponentHelper.get_Owner(mRoot) as TForm) != null && !TComponentHelper.get_Owner(mRoot).Equals(LastOwner))
						{
							LastOwner = TComponentHelper.get_Owner(mRoot);
							// The tree form itself and a form named "RtColorPickerForm" are kept
							// out of the tree.
							if (!LastOwner.Equals(PropertyTreeForm) && TComponentHelper.get_Name(LastOwner) != "RtColorPickerForm")
							{
								PropertyTreeForm.AddComponentToTree(LastOwner);
							}
						}
						I = I + 1;
					} while (I != tempVar2 + 1);
				}

				// Prunes unmarked nodes and folds single-child chains before the tree is shown.
				PropertyTreeForm.ClearEmptyForks();

				// On OK the tree form's FormClose has already written the chosen list back into
				// the links object, so only the designer still needs to be told.
				if (PropertyTreeForm.ShowModal() == (int)TModalResult.mrOk)
				{
					Modified();
				}
			}
			finally
			{
				PropertyTreeForm.Free();
			}
		}

		public override TPropertyAttributes GetAttributes()
		{
			// paDialog gives the inspector an ellipsis button that calls Edit; paReadOnly stops
			// the summary text from being typed over.
			TPropertyAttributes Result = TPropertyAttributes.paDialog | TPropertyAttributes.paReadOnly;
			return Result;
		}

		public override string GetValue()
		{
			string s;

			TRtPropertyLinks PropertyLink = GetObjValue() as TRtPropertyLinks;

			if (PropertyLink == null)
				s = "nil";
			else
				if (PropertyLink.Items.Count == 0)
					s = "(empty Links)";
				else
				{
					s = PropertyLink.ManagedProperty + "->";
					// Link names are refreshed before they are read, so the summary shows the
					// current names.
					PropertyLink.UpdateLinkNames();
					int tempVar = 0;
					int tempVar2 = PropertyLink.Items.Count - 1;
					int I = tempVar;
					if (I <= tempVar2)
					{
						do
						{
							// Each item gets a trailing "; ". For items "A.X" and "B.Y" and
							// managed property "P", this builds "P->A.X; B.Y; ".
							s = s + PropertyLink.Items[I] + "; ";
							I = I + 1;
						} while (I != tempVar2 + 1);
					}
					// Drops the last "; ", giving "P->A.X; B.Y". The list is not empty here, so
					// there is always a separator to remove.
					s = s.Remove(s.Length - 2, 2);
				}

			return s;
		}

		public TRtPropLinkEditor(IDesigner ADesigner, int APropCount)
			: base(ADesigner, APropCount)
		{
			FCompList = new TStringList();
		}

		public override void Destroy()
		{
			// Repeated Destroy calls return here, so FCompList is freed only once.
			if (Disposed_) return;
			FCompList.Free();
			base.Destroy();
			Disposed_ = true;
		}
	}

	/// <summary>
	/// Real or Datetime. In edit field only plain reals
	///            without a field formatting or an axis
	///            (primary and secundary axis are of type
	///            axis) are set to "real". The editfield also
	///            serves as dateTime or Timespan editor (edit-
	///            fields and series)
	///            
	/// </summary>
	/// <summary>
	/// View of the values of date and time in the editors
	///            SetValues
	///            String to date and time
	///            
	/// </summary>
	[TUnitName("RtDesign")]
	public partial class TRtRealOrDateTimeProperty : TFloatProperty
	{
		public TRtRealOrDateTimeProperty(IDesigner ADesigner, int APropCount)
			: base(ADesigner, APropCount)
		{
		}

		/// <summary>
		/// Checks only the first selected component. It returns true for an axis with DateTime
		/// scaling, a series whose XAxis is set and DateTime-scaled, or a TRtDoubleEdit flagged
		/// AsDateTime or AsTimeSpan; any other component gets plain float handling.
		/// </summary>
		bool IsDateTime()
		{
			bool First;

			First = false;

			if (GetComponent(0) is TRtAxis)
			{
				TRtAxis a = (TRtAxis)(GetComponent(0));
				if (a.Scaling == TRtAxisScaling.DateTime)
					First = true;
			}

			if (GetComponent(0) is TRtSeries)
			{
				TRtSeries s = (TRtSeries)(GetComponent(0));
				{
					// XAxis is tested for null first because a series may have no axis assigned.
					if ((s.XAxis != null) && (s.XAxis.Scaling == TRtAxisScaling.DateTime))
						First = true;
				}
			}

			if (GetComponent(0) is TRtDoubleEdit)
			{
				TRtDoubleEdit r = (TRtDoubleEdit)(GetComponent(0));
				if (r.AsDateTime || r.AsTimeSpan)
					First = true;
			}
			return First;
		}

		public override string GetValue()
		{
			string Result;

			if (IsDateTime())
			{
				TDateTime Temp = (TDateTime)(GetFloatValue());
				// A zero value shows as an empty string, matching SetValue, which stores 0 for
				// empty input.
				if (Temp == 0.0)
					Result = "";
				else
					Result = SysUtils.DateTimeToStr(Temp);
			}
			else
				Result = base.GetValue();

			return Result;
		}

		public override void SetValue(string Value)
		{
			if (IsDateTime())
			{
				TDateTime Temp;
				if (string.IsNullOrEmpty(Value))
					Temp = 0.0;
				else
					Temp = SysUtils.StrToDateTime(Value);
				SetFloatValue(Temp);
			}
			else
				base.SetValue(Value);
		}
	}

	/// <summary>
	/// View of the values of date and time in the editors
	///            SetValues
	///            String to date and time
	///            Real or Timespan. In edit field only plain reals
	///            without a field formatting (TRtDoubleEdit)
	///            or an axis (primary and secundary axis are of type axis)
	///            are set to "real". The editfields without attributes
	///            and the editfields and series for axis and edit
	///            (properties AsDateTime, AsTimeSpan) are made
	///            known at different
	///            
	/// </summary>

	[TUnitName("RtDesign")]
	public partial class TRtRealOrTimeSpanProperty : TFloatProperty
	{
		public TRtRealOrTimeSpanProperty(IDesigner ADesigner, int APropCount)
			: base(ADesigner, APropCount)
		{
		}

		/// <summary>
		/// Narrower than the date-time check: true only for a DateTime-scaled axis or a
		/// TRtDoubleEdit flagged AsTimeSpan; series are not considered.
		/// </summary>
		bool IsDateTime()
		{
			bool First;

			First = false;
			if (GetComponent(0) is TRtAxis)
			{
				TRtAxis a = (TRtAxis)(GetComponent(0));
				if (a.Scaling == TRtAxisScaling.DateTime)
					First = true;
			}

			if (GetComponent(0) is TRtDoubleEdit)
			{
				TRtDoubleEdit r = (TRtDoubleEdit)(GetComponent(0));
				if (r.AsTimeSpan)
					First = true;
			}

			return First;
		}

		public override string GetValue()
		{
			string Result;

			if (IsDateTime())
			{
				double Temp = GetFloatValue();
				// Zero is shown as empty text, and SetValue writes empty text back as zero, so the
				// two round-trip.
				if (Temp == 0.0)
					Result = "";
				else
					Result = RtDateTime.Units.RtDateTime.DoubleToTimeSpanStr(Temp);
			}
			else
				Result = base.GetValue();

			return Result;
		}

		public override void SetValue(string Value)
		{
			if (IsDateTime())
			{
				double Temp;
				if (string.IsNullOrEmpty(Value))
					Temp = 0.0;
				else
					Temp = RtDateTime.Units.RtDateTime.DoubleFomTimeSpanStr(Value);
				SetFloatValue(Temp);
			}
			else
				base.SetValue(Value);
		}
	}

	/// <summary>
	/// No GUI, used only temporary types to notice
	///            the state of required
	/// 
	/// </summary>
	[TUnitName("RtDesign")]
	public partial class TRtReal3StateProperty : TFloatProperty
	{
		public TRtReal3StateProperty(IDesigner ADesigner, int APropCount)
			: base(ADesigner, APropCount)
		{
		}

		/// <summary>
		/// Starts from tnDouble, and only a TRtDoubleEdit changes it. AsTimeSpan is tested after
		/// AsDateTime, so when both are set the result is tnTimeSpan.
		/// </summary>
		TRtRealFieldType GetFieldType()
		{
			TRtRealFieldType Result;

			Result = TRtRealFieldType.tnDouble;
			if (GetComponent(0) is TRtDoubleEdit)
			{
				TRtDoubleEdit r = (TRtDoubleEdit)(GetComponent(0));
				if (r.AsDateTime)
					Result = TRtRealFieldType.tnDateTime;
				if (r.AsTimeSpan)
					Result = TRtRealFieldType.tnTimeSpan;
			}
			return Result;
		}

		/// <summary>
		/// Each field type formats the float its own way; the date-time and time-span types show
		/// zero as an empty string.
		/// </summary>
		public override string GetValue()
		{
			string Result;
			double Temp;
			switch (GetFieldType())
			{
				case TRtRealFieldType.tnDouble:
					Result = base.GetValue();
					break;
				case TRtRealFieldType.tnDateTime:
					Temp = GetFloatValue();
					if (Temp == 0.0)
						Result = "";
					else
						Result = SysUtils.DateTimeToStr((TDateTime)Temp);
					break;
				case TRtRealFieldType.tnTimeSpan:
					Temp = GetFloatValue();
					if (Temp == 0.0)
						Result = "";
					else
						Result = RtDateTime.Units.RtDateTime.DoubleToTimeSpanStr(Temp);
					break;
				default: Result = ""; break;
			}
			return Result;
		}

		/// <summary>
		/// Mirrors GetValue: plain doubles use the inherited parser, while the other types store 0
		/// for empty input and parse anything else.
		/// </summary>
		public override void SetValue(string Value)
		{
			double v;
			switch (GetFieldType())
			{
				case TRtRealFieldType.tnDouble:
					base.SetValue(Value);
					break;
				case TRtRealFieldType.tnDateTime:
					if (string.IsNullOrEmpty(Value))
						v = 0.0;
					else
						v = (double)(SysUtils.StrToDateTime(Value));
					SetFloatValue(v);
					break;
				case TRtRealFieldType.tnTimeSpan:
					if (string.IsNullOrEmpty(Value))
						v = 0.0;
					else
						v = RtDateTime.Units.RtDateTime.DoubleFomTimeSpanStr(Value);
					SetFloatValue(v);
					break;
				default: break;
			}
		}
	}

	/// <summary>
	/// use of a graphic designer for integer editors containing
	///            a color
	///            
	/// </summary>
	[TUnitName("RtDesign")]
	public partial class TRtColorEditor : TIntegerProperty, ICustomPropertyDrawing, ICustomPropertyListDrawing
	{
		public TRtColorEditor(IDesigner ADesigner, int APropCount)
			: base(ADesigner, APropCount)
		{
		}

		public override void Edit()
		{
			TTuneColorsForm TuneForm = new TTuneColorsForm(null);
			// The dialog starts from the property's current integer color, and its choice is
			// written back only on OK.
			TuneForm.ActiveColor = GetOrdValue();
			if (TuneForm.ShowModal() == (int)TModalResult.mrOk)
			{
				SetOrdValue(TuneForm.ActiveColor);
				Modified();
			}
			// TuneForm has no owner and is freed here, after any result has been applied.
			TuneForm.Free();
		}

		public override TPropertyAttributes GetAttributes()
		{
			// paValueList gives a drop-down filled by GetValues, paMultiSelect lets the editor act
			// on several selected components, and paRevertable allows reverting to the inherited
			// value.
			TPropertyAttributes Result = TPropertyAttributes.paMultiSelect | TPropertyAttributes.paDialog | 
				TPropertyAttributes.paValueList | TPropertyAttributes.paRevertable;
			return Result;
		}

		public override string GetValue()
		{
			// Formats the stored ARGB integer as text; SetValue turns text back into ARGB with
			// ColorToARGB.
			string Result = RtGDI.Units.RtGDI.ARGBToString(GetOrdValue(), true);
			return Result;
		}

		public override void GetValues(TGetStrProc Proc)
		{
			// Fills the drop-down with ColorNames entries 0 through 166, which is 167 names in
			// all.
			int I = 1;
			do
			{
				Proc(RtGDI.Units.RtGDI.ColorNames[I - 1]);
				I = I + 1;
			} while (I != 168);
		}

		public override void SetValue(string Value)
		{
			SetOrdValue(RtGDI.Units.RtGDI.ColorToARGB(Value));
		}

		public void ListMeasureHeight(string Value, TCanvas ACanvas, ref int AHeight)
		{
		}

		public void ListMeasureWidth(string Value, TCanvas ACanvas, ref int AWidth)
		{
			// Widens each list entry by twice the height of "M" to make room for the swatch drawn
			// in ListDrawValue.
			AWidth = AWidth + (ACanvas.TextHeight("M") << 1);
		}

		public void ListDrawValue(string Value, TCanvas ACanvas, TRect ARect, bool ASelected)
		{
			// The swatch is a square as wide as the row is high. For a 16-pixel row at Left 0,
			// ColRight is 16, ColRight2 is 8 and ColLeft is 12.
			int ColRight = ARect.Bottom - ARect.Top + ARect.Left;
			int ColRight2 = (ARect.Bottom - ARect.Top) / 2;
			int ColLeft = ARect.Bottom - ARect.Top - 4;
			// The pen and brush colors are saved so they can be restored before the default text
			// drawing.
			TColor StoreP = ACanvas.Pen.Color;
			TColor StoreB = ACanvas.Brush.Color;
			// Clears the swatch square with the current background color.
			ACanvas.Pen.Color = ACanvas.Brush.Color;
			ACanvas.Rectangle(ARect.Left, ARect.Top, ColRight, ARect.Bottom);
			ACanvas.Pen.Color = Graphics.clBlack;
			ACanvas.Brush.Color = Graphics.clWhite;
			// Draws a white box with a black border; the two black rectangles after it fill its
			// top-left and bottom-right quarters, making a checkered backdrop.
			ACanvas.Rectangle(ARect.Left + 1, ARect.Top + 1, ColRight - 1, ARect.Bottom - 1);
			ACanvas.Brush.Color = Graphics.clBlack;
			ACanvas.Rectangle(ARect.Left + 1, ARect.Top + 1, ColRight - ColRight2, ARect.Bottom - ColRight2);
			ACanvas.Rectangle(ARect.Left + ColRight2, ARect.Top + ColRight2, ColRight - 1, ARect.Bottom - 1);
			// The fill is drawn with System.Drawing on the canvas's device context, so the ARGB
			// alpha blends over the checkers. In the 16-pixel example it covers 12 by 12 pixels,
			// starting two pixels in.
			int Col = RtGDI.Units.RtGDI.ColorToARGB(Value);
			System.Drawing.Graphics Target = System.Drawing.Graphics.FromHdc((System.IntPtr)(int)ACanvas.Handle);
			System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(Col));
			Target.FillRectangle(b, ARect.Left+2, ARect.Top+2, ColLeft, ColLeft);
			object OB = Target;
			// FreeAndNil disposes the GDI+ graphics and brush before the VCL canvas is used again.
			SysUtils.FreeAndNil(ref OB);
			Target = OB as System.Drawing.Graphics;
			object OB2 = b;
			SysUtils.FreeAndNil(ref OB2);
			b = OB2 as System.Drawing.SolidBrush;
			ACanvas.Brush.Color = StoreB;
			ACanvas.Pen.Color = StoreP;
			// The value text is drawn in the space to the right of the swatch.
			VCLEditors.DefaultPropertyListDrawValue(Value, ACanvas, Types.Rect(ColRight, ARect.Top, ARect.Right, ARect.Bottom), ASelected);
		}

		public void PropDrawName(TCanvas ACanvas, TRect ARect, bool ASelected)
		{
			VCLEditors.DefaultPropertyDrawName(this, ACanvas, ARect);
		}

		public void PropDrawValue(TCanvas ACanvas, TRect ARect, bool ASelected)
		{
			// A non-empty visual value is drawn as swatch plus text; an empty one falls back to
			// the default drawing.
			if (!string.IsNullOrEmpty(GetVisualValue()))
				ListDrawValue(GetVisualValue(), ACanvas, ARect, ASelected);
			else
				VCLEditors.DefaultPropertyDrawValue(this, ACanvas, ARect);
		}
	}
} /* RtDesign */
