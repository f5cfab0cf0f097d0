/*
 * Measures and paints a caption with inline markup onto a GDI+ Graphics. A backslash followed by
 * +, -, b, i, u or s toggles superscript, subscript, bold, italic, underline or strike-out, a
 * doubled backslash prints one, c and f runs up to the next ] set a colour or font name, and
 * carriage returns split lines. ParseForSize expands variables in Caption and walks the markup to
 * fill per-line widths, the overall box size and a plain-text copy. PaintGr then places that box
 * by X, Y, Align and Angle and either builds a GraphicsPath for outline, raised and lowered
 * effects or draws each run with DrawString, optionally under a layered shadow. The passes share
 * font state through the F fields, so each pass restarts it from the base font before walking the
 * string.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using RtGDI;
using RtGDI.Units;
using RtParseFkt.Units;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using TRtFontStyles = Borland.Vcl.TFontStyles;

namespace RtRichLabel
{
	// ------------------------------------------------------
	// Type definitions
	// ------------------------------------------------------
	
	[StructLayout(LayoutKind.Auto)] [TUnitName("RtRichLabel")]
	public partial struct TRtRichCaptionRec
	{
		/// <summary>
		/// Scratch state for one PaintGr call, passed by ref to DrawRuns and UpdateBrush so that
		/// pen position, brush and parse cursor carry across those calls.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		private struct p
		{
			public Graphics Gr;
			/// <summary>
			/// dThisS holds the whole expanded caption and dS the part not yet consumed; dT is the
			/// run being emitted, and dCol and dFn hold names cut out of c and f markup.
			/// </summary>
			public string dS, dThisS, dT, dCol, dFn;
			/// <summary>
			/// dX and dY are the pen position inside the unrotated text box; the three offset
			/// fields and dLineInc are derived from the font height in PaintGr.
			/// </summary>
			public float dX, dY, dSubSuper, dSubInc, dSuperInc, dLineInc;
			public RectangleF dRect;
			public Brush dBrush;
			/// <summary>
			/// dAttrPos and dRetPos are 1-based results of Pos and are 0 when no backslash or
			/// carriage return remains; LineIdx selects the FLineWidth entry used for alignment.
			/// </summary>
			public int dAttrPos, dRetPos, dBracket, LineIdx;
		}

		/// <summary>
		/// Visible text collected by ParseForSize, with literal backslashes kept and line breaks
		/// and markup removed.
		/// </summary>
		internal string FText;
		internal string FFontName;
		internal bool FBold;
		internal bool FItalic;
		internal bool FUnderline;
		internal bool FStrikeOut;
		internal bool FSuperScript;
		internal bool FSubScript;
		/// <summary>
		/// Rebuilt by SetFontWithProperties on every style change and disposed again at the end of
		/// ParseForSize and of PaintGr.
		/// </summary>
		internal Font FFont;
		internal FontStyle FStyle;
		/// <summary>
		/// Difference between the default and the typographic width of "." in the final font, added
		/// to every line width.
		/// </summary>
		internal float FRightAdj;
		internal float FWidth;
		internal float FHeight;
		internal float FSize;
		internal string FCaptionWithVars;
		/// <summary>
		/// One measured width per caption line. While this is null or empty, PaintGr runs
		/// ParseForSize first.
		/// </summary>
		internal float[] FLineWidth;
		public float Angle;
		public float X;
		public float Y;
		public TRtContentAlignment Align;
		public string Caption;
		public TRtFont Font;
		/// <summary>
		/// Zero means no override, so the font fill colour is used instead.
		/// </summary>
		public int FColorOverride;
		
		/// <summary>
		/// Because zero is the "no override" value, an override of ARGB 0 cannot be requested and
		/// falls back to Font.FFillColor.
		/// </summary>
		[return: TRtColor] internal int GetFillColor()
		{
			int result = 0;
			if (FColorOverride == 0)
			{
				result = Font.FFillColor;
			}
			else
			{
				result = FColorOverride;
			}
			return result;
		}
		
		/// <summary>
		/// Resets the working style to the base font. Sub- and superscript are cleared because the
		/// base font carries neither.
		/// </summary>
		internal void ReadFontProperties()
		{
			FFontName = Font.Name;
			FBold = (Font.Style & TRtFontStyles.fsBold) != 0;
			FItalic = (Font.Style & TRtFontStyles.fsItalic) != 0;
			FUnderline = (Font.Style & TRtFontStyles.fsUnderline) != 0;
			FStrikeOut = (Font.Style & TRtFontStyles.fsStrikeOut) != 0;
			FSuperScript = false;
			FSubScript = false;
		}
		
		/// <summary>
		/// Disposes the previous working font and builds a new one from the flags. Size is
		/// Font.Size times 0.75, shrunk by a further 0.66 for sub- or superscript: a size of 12
		/// gives 9, or 5.94 while raised or lowered. Abs lets a negative Font.Size yield a positive
		/// size.
		/// </summary>
		internal void SetFontWithProperties()
		{
			FStyle = FontStyle.Regular;
			object oldFont = FFont;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref oldFont);
			FFont = oldFont as Font;
			if (FBold)
			{
				FStyle |= FontStyle.Bold;
			}
			if (FItalic)
			{
				FStyle |= FontStyle.Italic;
			}
			if (FUnderline)
			{
				FStyle |= FontStyle.Underline;
			}
			if (FStrikeOut)
			{
				FStyle |= FontStyle.Strikeout;
			}
			if (FSuperScript || FSubScript)
			{
				FSize = checked((float)(System.Math.Abs(checked(Font.Size * 0.66)) * 0.75));
			}
			else
			{
				FSize = checked((float)(System.Math.Abs(Font.Size) * 0.75));
			}
			FFont = new Font(FFontName, FSize, FStyle);
		}
		
		public float GetWidth([TRtRichCaption] string ForString, Graphics Gr)
		{
			float result = 0f;
			result = checked(Gr.MeasureString("I" + ForString + "I", FFont, 10000, StringFormat.GenericTypographic).Width - Gr.MeasureString("II", FFont, 10000, StringFormat.GenericTypographic).Width);
			return result;
		}
		
		/// <summary>
		/// Draws the caption in the base font's style and colour. Each markup walk toggles the F
		/// style fields, so ReadFontProperties restores them before a new walk starts.
		/// </summary>
		public void PaintGr(Graphics Gr)
		{
			p frame = default(p);
			PointF origin = default(PointF);
			int count = default(int);
			Matrix effectMatrix = default(Matrix);
			GraphicsPath path = default(GraphicsPath);
			Pen pen = default(Pen);
			FontFamily family = default(FontFamily);
			Region oldClip = default(Region);
			GraphicsPath widePath = default(GraphicsPath);
			frame.Gr = Gr;
			frame.dX = 0f;
			frame.dBrush = null;
			// Widths and the expanded caption come from ParseForSize; without them alignment would
			// have nothing to work with. It runs here with no Owner.
			if ((FLineWidth == null ? 0 : FLineWidth.Length) == 0)
			{
				ParseForSize(frame.Gr, null);
			}
			// The current transform is kept so that it can be restored after drawing, since the
			// new matrix replaces it.
			Matrix transform = frame.Gr.Transform;
			Matrix matrix = new Matrix();
			// The anchor includes the existing offset because the new matrix replaces the Graphics
			// transform rather than adding to it.
			origin.X = checked(transform.OffsetX + X);
			origin.Y = checked(transform.OffsetY + Y);
			// Translate prepends, so each alignment offset below moves the box in its own
			// unrotated frame before it turns about the anchor. MiddleCenter with a 100 by 20 box
			// at an anchor of (50,50) puts the box's top-left corner at (0,40) before rotation.
			matrix.RotateAt(checked((float)(-Angle)), origin);
			switch (Align)
			{
				case TRtContentAlignment.TopLeft :
				{
					matrix.Translate(origin.X, origin.Y);
					break;
				}
				case TRtContentAlignment.TopCenter :
				{
					matrix.Translate(checked((float)((double)origin.X - FWidth / 2.0)), origin.Y);
					break;
				}
				case TRtContentAlignment.TopRight :
				{
					matrix.Translate(checked(origin.X - FWidth), origin.Y);
					break;
				}
				case TRtContentAlignment.MiddleLeft :
				{
					matrix.Translate(origin.X, checked((float)((double)origin.Y - FHeight / 2.0)));
					break;
				}
				case TRtContentAlignment.MiddleCenter :
				{
					matrix.Translate(checked((float)((double)origin.X - FWidth / 2.0)), checked((float)((double)origin.Y - FHeight / 2.0)));
					break;
				}
				case TRtContentAlignment.MiddleRight :
				{
					matrix.Translate(checked(origin.X - FWidth), checked((float)((double)origin.Y - FHeight / 2.0)));
					break;
				}
				case TRtContentAlignment.BottomLeft :
				{
					matrix.Translate(origin.X, checked(origin.Y - FHeight));
					break;
				}
				case TRtContentAlignment.BottomCenter :
				{
					matrix.Translate(checked((float)((double)origin.X - FWidth / 2.0)), checked(origin.Y - FHeight));
					break;
				}
				case TRtContentAlignment.BottomRight :
				{
					matrix.Translate(checked(origin.X - FWidth), checked(origin.Y - FHeight));
					break;
				}
			}
			frame.Gr.Transform = matrix;
			frame.dThisS = FCaptionWithVars;
			ReadFontProperties();
			FFont = null;
			SetFontWithProperties();
			// The stored rendering hint is converted to the GDI+ enumeration through its byte
			// value.
			frame.Gr.TextRenderingHint = (TextRenderingHint)(int)((byte)Font.FRenderingHint);
			// The font height is the distance between lines. The sub- and superscript offsets
			// below scale from it: a height of 20 gives 6.8 down, 1.5 up and a sideways step of
			// 0.9.
			frame.dLineInc = checked(FFont.Height);
			UpdateBrush(ref this, ref frame, GetFillColor());
			frame.dSubInc = checked((float)(frame.dLineInc * 0.34));
			frame.dSuperInc = checked((float)(frame.dLineInc * 0.075));
			frame.dSubSuper = checked((float)(frame.dLineInc * 0.045));
			// Any of Outline, Raised or Lowered switches to path-based drawing, where glyphs are
			// collected into one GraphicsPath before painting.
			if (((byte)Font.DrawEffects & (byte)TRtCharDrawEffects.Outline) != 0 | ((byte)Font.DrawEffects & (byte)TRtCharDrawEffects.Raised) != 0 | ((byte)Font.DrawEffects & (byte)TRtCharDrawEffects.Lowered) != 0)
			{
				frame.LineIdx = 0;
				frame.dY = 0f;
				// A single line starts at x 0. With several lines, each line is aligned inside the
				// widest one: centred lines are shifted by half the spare width and right-aligned
				// lines by all of it.
				switch (FLineWidth == null ? 0 : FLineWidth.Length)
				{
					case 1 :
					{
						frame.dX = 0f;
						break;
					}
					default :
					{
						switch (Align)
						{
							case TRtContentAlignment.TopLeft :
							case TRtContentAlignment.MiddleLeft :
							case TRtContentAlignment.BottomLeft :
							{
								frame.dX = 0f;
								break;
							}
							case TRtContentAlignment.TopCenter :
							case TRtContentAlignment.MiddleCenter :
							case TRtContentAlignment.BottomCenter :
							{
								frame.dX = checked((float)((FWidth - FLineWidth[frame.LineIdx]) / 2.0));
								break;
							}
							case TRtContentAlignment.TopRight :
							case TRtContentAlignment.MiddleRight :
							case TRtContentAlignment.BottomRight :
							{
								frame.dX = checked(FWidth - FLineWidth[frame.LineIdx]);
								break;
							}
						}
						break;
					}
				}
				frame.dS = frame.dThisS;
				path = new GraphicsPath();
				// AddString takes a family and not a Font, so this family is replaced whenever f
				// markup changes the font name.
				family = new FontFamily(FFontName);
				do
				{
					frame.dAttrPos = Borland.Delphi.Units.System.Pos("\\", frame.dS);
					frame.dRetPos = Borland.Delphi.Units.System.Pos("\r", frame.dS);
					// A line break that comes before the next marker ends the line: the text
					// before it is emitted, the break is dropped, and dX and dY move to the start
					// of the next line.
					if (frame.dRetPos > 0 && (frame.dRetPos < frame.dAttrPos || frame.dAttrPos == 0))
					{
						frame.dT = Copy(frame.dS, 1, frame.dRetPos - 1);
						Delete(ref frame.dS, 1, frame.dRetPos);
						frame.dAttrPos = 0;
						// FSize times 100 over 75 undoes the 0.75 factor of SetFontWithProperties,
						// so a size of 9 is passed as 12.
						path.AddString(frame.dT, family, (int)FStyle, checked((float)(FSize * 100.0 / 75.0)), new PointF(frame.dX, frame.dY), StringFormat.GenericDefault);
						checked
						{
							frame.LineIdx++;
							switch (Align)
							{
								case TRtContentAlignment.TopLeft :
								case TRtContentAlignment.MiddleLeft :
								case TRtContentAlignment.BottomLeft :
								{
									frame.dX = 0f;
									break;
								}
								case TRtContentAlignment.TopCenter :
								case TRtContentAlignment.MiddleCenter :
								case TRtContentAlignment.BottomCenter :
								{
									frame.dX = (float)((FWidth - FLineWidth[frame.LineIdx]) / 2.0);
									break;
								}
								case TRtContentAlignment.TopRight :
								case TRtContentAlignment.MiddleRight :
								case TRtContentAlignment.BottomRight :
								{
									frame.dX = FWidth - FLineWidth[frame.LineIdx];
									break;
								}
							}
							frame.dY += frame.dLineInc;
						}
					}
					else
					{
						// With no marker left, the whole remainder is the last run of the current
						// line.
						if (frame.dAttrPos == 0)
						{
							frame.dT = frame.dS;
						}
						else
						{
							frame.dT = Copy(frame.dS, 1, frame.dAttrPos - 1);
						}
						path.AddString(frame.dT, family, (int)FStyle, checked((float)(FSize * 100.0 / 75.0)), new PointF(frame.dX, frame.dY), StringFormat.GenericDefault);
						checked
						{
							// The pen advances by the typographic width of the run so that the
							// next run starts where this one ends.
							frame.dX += GetWidth(frame.dT, frame.Gr);
						}
					}
					// The backslash is removed first, so dS starts with the command character. A
					// backslash at the very end leaves dS empty and adds nothing.
					if (frame.dAttrPos > 0)
					{
						Delete(ref frame.dS, 1, frame.dAttrPos);
						checked
						{
							if ((frame.dS == null ? 0 : frame.dS.Length) > 0)
							{
								switch (frame.dS[0])
								{
									// Entering superscript first leaves any subscript and undoes
									// its offsets. Each toggle raises or lowers the baseline by
									// the matching increment and moves x by dSubSuper.
									case '+' :
									{
										Delete(ref frame.dS, 1, 1);
										if (FSubScript)
										{
											FSubScript = false;
											frame.dY -= frame.dSubInc;
											frame.dX -= frame.dSubSuper;
										}
										FSuperScript = !FSuperScript;
										if (FSuperScript)
										{
											frame.dY -= frame.dSuperInc;
											frame.dX += frame.dSubSuper;
										}
										else
										{
											frame.dY += frame.dSuperInc;
											frame.dX -= frame.dSubSuper;
										}
										SetFontWithProperties();
										break;
									}
									case '-' :
									{
										Delete(ref frame.dS, 1, 1);
										if (FSuperScript)
										{
											FSuperScript = false;
											frame.dY += frame.dSuperInc;
											frame.dX -= frame.dSubSuper;
										}
										FSubScript = !FSubScript;
										if (FSubScript)
										{
											frame.dY += frame.dSubInc;
											frame.dX += frame.dSubSuper;
										}
										else
										{
											frame.dY -= frame.dSubInc;
											frame.dX -= frame.dSubSuper;
										}
										SetFontWithProperties();
										break;
									}
									// A doubled backslash prints one backslash and advances by its
									// width.
									case '\\' :
									{
										Delete(ref frame.dS, 1, 1);
										path.AddString("\\", family, (int)FStyle, checked((float)(FSize * 100.0 / 75.0)), new PointF(frame.dX, frame.dY), StringFormat.GenericDefault);
										frame.dX += GetWidth("\\", frame.Gr);
										break;
									}
									case 'b' :
									{
										Delete(ref frame.dS, 1, 1);
										FBold = !FBold;
										SetFontWithProperties();
										break;
									}
									case 'i' :
									{
										Delete(ref frame.dS, 1, 1);
										FItalic = !FItalic;
										SetFontWithProperties();
										break;
									}
									case 'u' :
									{
										Delete(ref frame.dS, 1, 1);
										FUnderline = !FUnderline;
										SetFontWithProperties();
										break;
									}
									case 's' :
									{
										Delete(ref frame.dS, 1, 1);
										FStrikeOut = !FStrikeOut;
										SetFontWithProperties();
										break;
									}
									// Colour markup is skipped in path mode, because the whole
									// path is filled or stroked with one brush.
									case 'c' :
									{
										frame.dBracket = Borland.Delphi.Units.System.Pos("]", frame.dS);
										Delete(ref frame.dS, 1, frame.dBracket);
										break;
									}
									// The name runs from the third character to the character
									// before the next ]; an empty name falls back to the base
									// font.
									case 'f' :
									{
										frame.dBracket = Borland.Delphi.Units.System.Pos("]", frame.dS);
										frame.dFn = Copy(frame.dS, 3, frame.dBracket - 3);
										if (string.IsNullOrEmpty(frame.dFn))
										{
											frame.dFn = Font.Name;
										}
										FFontName = frame.dFn;
										Delete(ref frame.dS, 1, frame.dBracket);
										SetFontWithProperties();
										TObjectHelper.Free(family);
										family = new FontFamily(FFontName);
										break;
									}
								}
							}
						}
					}
				}
				while (!(frame.dAttrPos == 0 && frame.dRetPos == 0));
				// After a carriage return dAttrPos is set to 0 but dRetPos stays positive, so the
				// loop ends only after a pass that finds neither a marker nor a line break.
				frame.Gr.SmoothingMode = SmoothingMode.HighQuality;
				effectMatrix = matrix.Clone();
				// The effects form an else-if chain, so with Outline set only a 1-pixel stroke in
				// the current brush is drawn and Raised or Lowered are ignored.
				if (((byte)Font.DrawEffects & (byte)TRtCharDrawEffects.Outline) != 0)
				{
					pen = new Pen(frame.dBrush, 1f);
					frame.Gr.DrawPath(pen, path);
					TObjectHelper.Free(pen);
				}
				else if (((byte)Font.DrawEffects & (byte)TRtCharDrawEffects.Lowered) != 0)
				{
					// The clip is set to the path widened by a default 1-unit pen, so the shifted
					// fills show only around glyph edges. A dark layer is drawn first, then a
					// light layer on the opposite side of it.
					widePath = (GraphicsPath)(path.Clone());
					oldClip = frame.Gr.Clip.Clone();
					pen = new Pen(Color.FromArgb(GetFillColor()));
					widePath.Widen(pen);
					frame.Gr.SetClip(widePath, CombineMode.Replace);
					UpdateBrush(ref this, ref frame, Color.FromArgb(90, 0, 0, 0).ToArgb());
					// Each Translate sits between RotateAt calls with opposite angles. The later
					// shift of 2 adds to the earlier shift of 1, leaving the light layer 1 unit
					// past the glyph on the side opposite the dark one.
					effectMatrix.RotateAt(Angle, origin);
					effectMatrix.Translate(-1f, -1f);
					effectMatrix.RotateAt(checked((float)(-Angle)), origin);
					frame.Gr.Transform = effectMatrix;
					frame.Gr.FillPath(frame.dBrush, path);
					UpdateBrush(ref this, ref frame, Color.FromArgb(210, 255, 255, 255).ToArgb());
					effectMatrix.RotateAt(Angle, origin);
					effectMatrix.Translate(2f, 2f);
					effectMatrix.RotateAt(checked((float)(-Angle)), origin);
					frame.Gr.Transform = effectMatrix;
					frame.Gr.FillPath(frame.dBrush, path);
					frame.Gr.Clip = oldClip;
					TObjectHelper.Free(oldClip);
					TObjectHelper.Free(pen);
					TObjectHelper.Free(widePath);
				}
				else if (((byte)Font.DrawEffects & (byte)TRtCharDrawEffects.Raised) != 0)
				{
					// Same construction as Lowered with the shifts reversed, so the dark and light
					// edges swap sides.
					widePath = (GraphicsPath)(path.Clone());
					oldClip = frame.Gr.Clip.Clone();
					pen = new Pen(Color.FromArgb(GetFillColor()));
					widePath.Widen(pen);
					frame.Gr.SetClip(widePath, CombineMode.Replace);
					UpdateBrush(ref this, ref frame, Color.FromArgb(90, 0, 0, 0).ToArgb());
					effectMatrix.RotateAt(Angle, origin);
					effectMatrix.Translate(1f, 1f);
					effectMatrix.RotateAt(checked((float)(-Angle)), origin);
					frame.Gr.Transform = effectMatrix;
					frame.Gr.FillPath(frame.dBrush, path);
					UpdateBrush(ref this, ref frame, Color.FromArgb(210, 255, 255, 255).ToArgb());
					effectMatrix.RotateAt(Angle, origin);
					effectMatrix.Translate(-2f, -2f);
					effectMatrix.RotateAt(checked((float)(-Angle)), origin);
					frame.Gr.Transform = effectMatrix;
					frame.Gr.FillPath(frame.dBrush, path);
					frame.Gr.Clip = oldClip;
					TObjectHelper.Free(oldClip);
					TObjectHelper.Free(pen);
					TObjectHelper.Free(widePath);
				}
				// The unshifted transform and fill colour are restored. For Raised and Lowered the
				// glyphs are filled on top of the two edge layers; an Outline is left as a stroke
				// only.
				frame.Gr.Transform = matrix;
				UpdateBrush(ref this, ref frame, GetFillColor());
				if ((Font.DrawEffects & (TRtCharDrawEffects.Raised | TRtCharDrawEffects.Lowered)) != 0)
				{
					frame.Gr.FillPath(frame.dBrush, path);
				}
				TObjectHelper.Free(path);
				TObjectHelper.Free(family);
				TObjectHelper.Free(effectMatrix);
			}
			// Direct text drawing runs when no effect is set or when Shadow is set, so Shadow
			// combined with a path effect draws both.
			if (Font.DrawEffects == 0 || ((byte)Font.DrawEffects & (byte)TRtCharDrawEffects.Shadow) != 0)
			{
				if (((byte)Font.DrawEffects & (byte)TRtCharDrawEffects.Shadow) != 0)
				{
					// Five passes in 50-alpha black, each shifted a further (0.4, 0.3), end at an
					// offset of (2.0, 1.5) and overlap into a soft shadow. ChangeColor false keeps
					// c markup from recolouring the shadow.
					effectMatrix = matrix.Clone();
					UpdateBrush(ref this, ref frame, Color.FromArgb(50, 0, 0, 0).ToArgb());
					count = 5;
					do
					{
						effectMatrix.RotateAt(Angle, origin);
						effectMatrix.Translate(0.4f, 0.3f);
						effectMatrix.RotateAt(checked((float)(-Angle)), origin);
						frame.Gr.Transform = effectMatrix;
						DrawRuns(ref this, ref frame, false);
						count--;
					}
					while (!(count == 0));
					frame.Gr.Transform = matrix;
				}
				// The final pass draws the text itself in the fill colour and applies c markup.
				UpdateBrush(ref this, ref frame, GetFillColor());
				DrawRuns(ref this, ref frame, true);
			}
			// The saved transform is put back before it, the working matrix, the brush and the
			// working font are disposed.
			frame.Gr.Transform = transform;
			TObjectHelper.Free(frame.dBrush);
			object disposable = transform;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref disposable);
			transform = disposable as Matrix;
			disposable = matrix;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref disposable);
			matrix = disposable as Matrix;
			disposable = FFont;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref disposable);
			FFont = disposable as Font;
		}
		
		/// <summary>
		/// Must run before a correct PaintGr: it fixes FCaptionWithVars, FLineWidth, FWidth,
		/// FHeight and FText. Owner is passed through to variable expansion.
		/// </summary>
		public void ParseForSize(Graphics Gr, [DefaultParameterValue(null)] System.ComponentModel.Component Owner)
		{
			int lineCount = 0;
			FCaptionWithVars = RtParseFkt.Units.RtParseFkt.ParseVariables(Caption, Owner);
			int length = FCaptionWithVars == null ? 0 : FCaptionWithVars.Length;
			// Each carriage return starts a new line, so two breaks give three FLineWidth entries.
			for (int idx = 0; idx < length; idx++)
			{
				if (FCaptionWithVars[idx] == '\r')
				{
					lineCount++;
				}
			}
			Array.Resize(ref FLineWidth, lineCount + 1);
			for (int idx = 0; idx <= lineCount; idx++)
			{
				FLineWidth[idx] = 0f;
			}
			string s = FCaptionWithVars;
			ReadFontProperties();
			FFont = null;
			SetFontWithProperties();
			FText = "";
			Gr.TextRenderingHint = (TextRenderingHint)(int)((byte)Font.FRenderingHint);
			FHeight = checked(FFont.Height);
			// Matches the dSubSuper step PaintGr uses, so widths include the same sideways shift
			// that painting applies to sub- and superscript runs.
			float subSuperAdj = checked((float)(FHeight * 0.045));
			// Height is the line height times the line count, with no extra spacing: three lines
			// of height 20 give 60.
			FHeight = checked((float)(FHeight * (double)(lineCount + 1)));
			int lineIdx = 0;
			FLineWidth[lineIdx] = 0f;
			int attrPos;
			int retPos;
			int bracket;
			string text;
			do
			{
				attrPos = Borland.Delphi.Units.System.Pos("\\", s);
				retPos = Borland.Delphi.Units.System.Pos("\r", s);
				// Mirrors the run splitting in DrawRuns so that the measured widths match what is
				// painted: text before a break closes the current line and the index moves to the
				// next one.
				if (retPos > 0 && (retPos < attrPos || attrPos == 0))
				{
					text = Copy(s, 1, retPos - 1);
					Delete(ref s, 1, retPos);
					attrPos = 0;
					FLineWidth[lineIdx] = FLineWidth[lineIdx] + GetWidth(text, Gr);
					lineIdx++;
					FLineWidth[lineIdx] = 0f;
				}
				else
				{
					if (attrPos == 0)
					{
						text = s;
					}
					else
					{
						text = Copy(s, 1, attrPos - 1);
					}
					FLineWidth[lineIdx] = FLineWidth[lineIdx] + GetWidth(text, Gr);
				}
				FText += text;
				// In this do-while loop, continue jumps to the loop condition, which ends parsing
				// once no marker and no break remain.
				if (attrPos <= 0)
				{
					continue;
				}
				Delete(ref s, 1, attrPos);
				if ((s == null ? 0 : s.Length) > 0)
				{
					switch (s[0])
					{
						case '+' :
						{
							Delete(ref s, 1, 1);
							if (FSubScript)
							{
								FSubScript = false;
								FLineWidth[lineIdx] -= subSuperAdj;
							}
							FSuperScript = !FSuperScript;
							if (FSuperScript)
							{
								FLineWidth[lineIdx] += subSuperAdj;
							}
							else
							{
								FLineWidth[lineIdx] -= subSuperAdj;
							}
							SetFontWithProperties();
							break;
						}
						case '-' :
						{
							Delete(ref s, 1, 1);
							if (FSuperScript)
							{
								FSuperScript = false;
								FLineWidth[lineIdx] -= subSuperAdj;
							}
							FSubScript = !FSubScript;
							if (FSubScript)
							{
								FLineWidth[lineIdx] += subSuperAdj;
							}
							else
							{
								FLineWidth[lineIdx] -= subSuperAdj;
							}
							SetFontWithProperties();
							break;
						}
						case '\\' :
						{
							Delete(ref s, 1, 1);
							FText += "\\";
							FLineWidth[lineIdx] = FLineWidth[lineIdx] + GetWidth("\\", Gr);
							break;
						}
						case 'b' :
						{
							Delete(ref s, 1, 1);
							FBold = !FBold;
							SetFontWithProperties();
							break;
						}
						case 'i' :
						{
							Delete(ref s, 1, 1);
							FItalic = !FItalic;
							SetFontWithProperties();
							break;
						}
						case 'u' :
						{
							Delete(ref s, 1, 1);
							FUnderline = !FUnderline;
							SetFontWithProperties();
							break;
						}
						case 's' :
						{
							Delete(ref s, 1, 1);
							FStrikeOut = !FStrikeOut;
							SetFontWithProperties();
							break;
						}
						// Colour does not change width, so c markup is only removed.
						case 'c' :
						{
							Delete(ref s, 1, Borland.Delphi.Units.System.Pos("]", s));
							break;
						}
						// Font changes affect measurement, so the new font is built here and used
						// by the widths that follow; unlike PaintGr no family is needed.
						case 'f' :
						{
							bracket = Borland.Delphi.Units.System.Pos("]", s);
							string fontName = Copy(s, 3, bracket - 3);
							if (string.IsNullOrEmpty(fontName))
							{
								fontName = Font.Name;
							}
							FFontName = fontName;
							Delete(ref s, 1, bracket);
							SetFontWithProperties();
							break;
						}
					}
				}
			}
			while (attrPos != 0 || retPos != 0);
			FWidth = 0f;
			// FRightAdj is the extra width that the default format adds to "." over the
			// typographic format, for example 5.2 minus 3.0 giving 2.2. It is measured with the
			// font left by the last markup and added to every line.
			SizeF sizeF = Gr.MeasureString(".", FFont);
			FRightAdj = sizeF.Width;
			sizeF = Gr.MeasureString(".", FFont, 10000, StringFormat.GenericTypographic);
			FRightAdj -= sizeF.Width;
			// FWidth ends as the widest line, padding included; narrower lines are offset against
			// it when centred or right-aligned.
			for (int idx = 0; idx <= lineIdx; idx++)
			{
				FLineWidth[idx] += FRightAdj;
				if (FWidth < FLineWidth[idx])
				{
					FWidth = FLineWidth[idx];
				}
			}
			object oldFont = FFont;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref oldFont);
			FFont = oldFont as Font;
		}
		
		/// <summary>
		/// Visible text without markup and without line breaks, filled by ParseForSize.
		/// </summary>
		[TRtRichCaption] public string PlainText
		{
			[return: TRtRichCaption] get
			{
				return FText;
			}
		}
		
		public float Width
		{
			get
			{
				return FWidth;
			}
		}
		
		public float Height
		{
			get
			{
				return FHeight;
			}
		}
		
		/// <summary>
		/// 1-based substring that clamps to the string: Copy("abc", 2, 5) gives "bc", and a
		/// non-positive count or a null string gives "".
		/// </summary>
		private static string Copy(string S, int Index, int Count)
		{
			int length = S == null ? 0 : S.Length;
			if (Index < 1)
			{
				Index = 1;
			}
			if (Count > length - Index + 1)
			{
				Count = length - Index + 1;
			}
			if (Count <= 0)
			{
				return "";
			}
			return S.Substring(Index - 1, Count);
		}
		
		/// <summary>
		/// 1-based removal that does nothing for a null string, a start outside it or a
		/// non-positive count, and trims an overlong count: Delete("abc", 1, 2) leaves "c".
		/// </summary>
		private static void Delete(ref string S, int Index, int Count)
		{
			int length = S == null ? 0 : S.Length;
			if (Index < 1 || Index > length || Count <= 0)
			{
				return;
			}
			if (Count > length - Index + 1)
			{
				Count = length - Index + 1;
			}
			S = S.Remove(Index - 1, Count);
		}
		
		/// <summary>
		/// Sets Frame.dBrush for the given colour. When the font gradient is visible the old brush
		/// is freed and rebuilt, using a gradient over the FWidth by FHeight box only when the
		/// colour equals the fill colour and a solid brush otherwise. With no gradient an existing
		/// solid brush is reused and only recoloured.
		/// </summary>
		private static void UpdateBrush([In] ref TRtRichCaptionRec Self, [In] ref p Frame, [TRtColor] int AColor)
		{
			if (Frame.dBrush != null && Self.Font.FGradient.Visible)
			{
				object oldBrush = Frame.dBrush;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref oldBrush);
				Frame.dBrush = oldBrush as Brush;
			}
			if (Frame.dBrush == null)
			{
				if (AColor == Self.GetFillColor() && Self.Font.FGradient.Visible)
				{
					checked
					{
						Frame.dRect.X = 0f;
						Frame.dRect.Y = 0f;
						Frame.dRect.Width = Self.FWidth;
						Frame.dRect.Height = Self.FHeight;
						Frame.dBrush = Self.Font.FGradient.GetBrush(Frame.dRect, 0f);
					}
				}
				else
				{
					Frame.dBrush = new SolidBrush(Color.FromArgb(AColor));
				}
			}
			if (Frame.dBrush is SolidBrush)
			{
				((SolidBrush)Frame.dBrush).Color = Color.FromArgb(AColor);
			}
		}
		
		/// <summary>
		/// Walks the expanded caption from its start in the base font and draws each run with
		/// DrawString, following the same splitting and markup rules as ParseForSize so that runs
		/// land inside the measured widths. ChangeColor decides whether c markup changes the brush.
		/// </summary>
		private static void DrawRuns([In] ref TRtRichCaptionRec Self, [In] ref p Frame, bool ChangeColor)
		{
			checked
			{
				Frame.dS = Frame.dThisS;
				Frame.LineIdx = 0;
				Frame.dY = 0f;
				Self.ReadFontProperties();
				Self.SetFontWithProperties();
				// The start of the first line is aligned the same way as in the path branch of
				// PaintGr.
				switch (Self.FLineWidth == null ? 0 : Self.FLineWidth.Length)
				{
					case 1 :
					{
						Frame.dX = 0f;
						break;
					}
					default :
					{
						switch (Self.Align)
						{
							case TRtContentAlignment.TopLeft :
							case TRtContentAlignment.MiddleLeft :
							case TRtContentAlignment.BottomLeft :
							{
								Frame.dX = 0f;
								break;
							}
							case TRtContentAlignment.TopCenter :
							case TRtContentAlignment.MiddleCenter :
							case TRtContentAlignment.BottomCenter :
							{
								Frame.dX = (float)((Self.FWidth - Self.FLineWidth[Frame.LineIdx]) / 2.0);
								break;
							}
							case TRtContentAlignment.TopRight :
							case TRtContentAlignment.MiddleRight :
							case TRtContentAlignment.BottomRight :
							{
								Frame.dX = Self.FWidth - Self.FLineWidth[Frame.LineIdx];
								break;
							}
						}
						break;
					}
				}
				do
				{
					Frame.dAttrPos = Borland.Delphi.Units.System.Pos("\\", Frame.dS);
					Frame.dRetPos = Borland.Delphi.Units.System.Pos("\r", Frame.dS);
					// A line break that comes first ends the line; the next line's start x is
					// taken from its own FLineWidth entry and y moves down by one line height.
					if (Frame.dRetPos > 0 && (Frame.dRetPos < Frame.dAttrPos || Frame.dAttrPos == 0))
					{
						Frame.dT = Copy(Frame.dS, 1, Frame.dRetPos - 1);
						Delete(ref Frame.dS, 1, Frame.dRetPos);
						Frame.dAttrPos = 0;
						Frame.Gr.DrawString(Frame.dT, Self.FFont, Frame.dBrush, Frame.dX, Frame.dY);
						Frame.LineIdx++;
						switch (Self.Align)
						{
							case TRtContentAlignment.TopLeft :
							case TRtContentAlignment.MiddleLeft :
							case TRtContentAlignment.BottomLeft :
							{
								Frame.dX = 0f;
								break;
							}
							case TRtContentAlignment.TopCenter :
							case TRtContentAlignment.MiddleCenter :
							case TRtContentAlignment.BottomCenter :
							{
								Frame.dX = (float)((Self.FWidth - Self.FLineWidth[Frame.LineIdx]) / 2.0);
								break;
							}
							case TRtContentAlignment.TopRight :
							case TRtContentAlignment.MiddleRight :
							case TRtContentAlignment.BottomRight :
							{
								Frame.dX = Self.FWidth - Self.FLineWidth[Frame.LineIdx];
								break;
							}
						}
						Frame.dY += Frame.dLineInc;
					}
					else
					{
						if (Frame.dAttrPos == 0)
						{
							Frame.dT = Frame.dS;
						}
						else
						{
							Frame.dT = Copy(Frame.dS, 1, Frame.dAttrPos - 1);
						}
						Frame.Gr.DrawString(Frame.dT, Self.FFont, Frame.dBrush, Frame.dX, Frame.dY);
						Frame.dX += Self.GetWidth(Frame.dT, Frame.Gr);
					}
					if (Frame.dAttrPos > 0)
					{
						Delete(ref Frame.dS, 1, Frame.dAttrPos);
						if ((Frame.dS == null ? 0 : Frame.dS.Length) > 0)
						{
							switch (Frame.dS[0])
							{
								case '+' :
								{
									Delete(ref Frame.dS, 1, 1);
									if (Self.FSubScript)
									{
										Self.FSubScript = false;
										Frame.dY -= Frame.dSubInc;
										Frame.dX -= Frame.dSubSuper;
									}
									Self.FSuperScript = !Self.FSuperScript;
									if (Self.FSuperScript)
									{
										Frame.dY -= Frame.dSuperInc;
										Frame.dX += Frame.dSubSuper;
									}
									else
									{
										Frame.dY += Frame.dSuperInc;
										Frame.dX -= Frame.dSubSuper;
									}
									Self.SetFontWithProperties();
									break;
								}
								case '-' :
								{
									Delete(ref Frame.dS, 1, 1);
									if (Self.FSuperScript)
									{
										Self.FSuperScript = false;
										Frame.dY += Frame.dSuperInc;
										Frame.dX -= Frame.dSubSuper;
									}
									Self.FSubScript = !Self.FSubScript;
									if (Self.FSubScript)
									{
										Frame.dY += Frame.dSubInc;
										Frame.dX += Frame.dSubSuper;
									}
									else
									{
										Frame.dY -= Frame.dSubInc;
										Frame.dX -= Frame.dSubSuper;
									}
									Self.SetFontWithProperties();
									break;
								}
								case '\\' :
								{
									Delete(ref Frame.dS, 1, 1);
									Frame.Gr.DrawString("\\", Self.FFont, Frame.dBrush, Frame.dX, Frame.dY);
									Frame.dX += Self.GetWidth("\\", Frame.Gr);
									break;
								}
								case 'b' :
								{
									Delete(ref Frame.dS, 1, 1);
									Self.FBold = !Self.FBold;
									Self.SetFontWithProperties();
									break;
								}
								case 'i' :
								{
									Delete(ref Frame.dS, 1, 1);
									Self.FItalic = !Self.FItalic;
									Self.SetFontWithProperties();
									break;
								}
								case 'u' :
								{
									Delete(ref Frame.dS, 1, 1);
									Self.FUnderline = !Self.FUnderline;
									Self.SetFontWithProperties();
									break;
								}
								case 's' :
								{
									Delete(ref Frame.dS, 1, 1);
									Self.FStrikeOut = !Self.FStrikeOut;
									Self.SetFontWithProperties();
									break;
								}
								// With ChangeColor set, an empty name restores the fill colour and
								// any other name is converted by RichIDToTRtColor; the colour
								// holds until the next c markup.
								case 'c' :
								{
									Frame.dBracket = Borland.Delphi.Units.System.Pos("]", Frame.dS);
									Frame.dCol = Copy(Frame.dS, 3, Frame.dBracket - 3);
									Delete(ref Frame.dS, 1, Frame.dBracket);
									if (ChangeColor)
									{
										if (string.IsNullOrEmpty(Frame.dCol))
										{
											UpdateBrush(ref Self, ref Frame, Self.GetFillColor());
										}
										else
										{
											UpdateBrush(ref Self, ref Frame, RtGDI.Units.RtGDI.RichIDToTRtColor(Frame.dCol));
										}
									}
									break;
								}
								// The font name is cut out the same way as in ParseForSize, and
								// runs after it use the rebuilt font.
								case 'f' :
								{
									Frame.dBracket = Borland.Delphi.Units.System.Pos("]", Frame.dS);
									Frame.dFn = Copy(Frame.dS, 3, Frame.dBracket - 3);
									if (string.IsNullOrEmpty(Frame.dFn))
									{
										Frame.dFn = Self.Font.Name;
									}
									Self.FFontName = Frame.dFn;
									Delete(ref Frame.dS, 1, Frame.dBracket);
									Self.SetFontWithProperties();
									break;
								}
							}
						}
					}
				}
				while (!(Frame.dAttrPos == 0 && Frame.dRetPos == 0));
			}
		}
	}
}
