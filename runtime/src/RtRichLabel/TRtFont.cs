/*
 * A font that adds an ARGB fill colour, character draw effects, a rendering hint and gradient
 * settings on top of the base font. Setters tell the owner through two single callbacks:
 * mNeedsInvalidate for changes that only alter appearance, and mNeedsResize for name, size, height
 * and style changes that alter text metrics. FFillColor and the base Color are kept in step in
 * both directions. Assign copies the extended fields first, then the base font fields.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using RtGDI;
using RtStyles;
using RtUndoStack;

namespace RtRichLabel
{
	[TUnitNameAttribute("RtRichLabel")]
	public partial class TRtFont : TFont, System.IDisposable
	{
		internal TRtCharDrawEffects FDrawEffects;
		internal RtStyles.TRtGradientSettings FGradient;

		internal TRtTextRenderingHint FRenderingHint;

		/// <summary>
		/// Holds one callback, not a list; it is also handed to the gradient at construction.
		/// </summary>
		internal ModifiedCallback mNeedsInvalidate;

		internal ModifiedCallback mNeedsResize;

		internal int FFillColor;

		protected internal bool Disposed_;

		/// <summary>
		/// Snapshots every font and gradient property inside one group, so a single undo restores
		/// them together. A null stack does nothing.
		/// </summary>
		public void PushToUndoStack(RtUndoStack.TRtUndoStack Stack, string Comment)
		{
			if (Stack != null)
			{
				Stack.StartGroup(Comment);

				Stack.PushProperty(this, "", "Name");
				Stack.PushProperty(this, "", "Style");
				Stack.PushProperty(this, "", "Size");
				Stack.PushProperty(this, "", "FillColor");
				Stack.PushProperty(this, "", "DrawEffects");

				Stack.PushProperty(this.FGradient, "", "Visible");
				Stack.PushProperty(this.FGradient, "", "Style");
				Stack.PushProperty(this.FGradient, "", "FirstColor");
				Stack.PushProperty(this.FGradient, "", "MiddleColor");
				Stack.PushProperty(this.FGradient, "", "LastColor");
				Stack.PushProperty(this.FGradient, "", "LinearAngle");
				Stack.PushProperty(this.FGradient, "", "LinearCenter");
				Stack.PushProperty(this.FGradient, "", "RadialCenterX");
				Stack.PushProperty(this.FGradient, "", "RadialCenterY");

				Stack.StopGroup();
			}
		}

		/// <summary>
		/// Copies the values into the existing gradient object instead of replacing the reference,
		/// so the gradient keeps its callback.
		/// </summary>
		internal void SetGradient(RtStyles.TRtGradientSettings Value)
		{
			this.FGradient.Assign(Value);
		}

		/// <summary>
		/// Color is derived from the ARGB fill colour, not read from the base font.
		/// </summary>
		internal TColor GetColor()
		{
			TColor result = RtGDI.Units.RtGDI.ARGBToTColor(this.FFillColor);

			return result;
		}

		internal void SetRenderingHint(TRtTextRenderingHint Value)
		{
			if(this.FRenderingHint != Value)
			{
				this.FRenderingHint = Value;

				if (this.mNeedsInvalidate != null)
				{
					this.mNeedsInvalidate();
				}
			}
		}

		/// <summary>
		/// Pushes the converted colour into the base font so both colour views agree. The base
		/// SetColor is called directly, so the ARGB value is not round-tripped back through
		/// TColorToARGB.
		/// </summary>
		internal void SetFillColor([TRtColor()] int Value)
		{
			TColor Color0;

			if (this.FFillColor != Value)
			{
				this.FFillColor = Value;

				Color0 = RtGDI.Units.RtGDI.ARGBToTColor(Value);

				base.SetColor(Color0);

				if (this.mNeedsInvalidate != null)
				{
					this.mNeedsInvalidate();
				}
			}
		}

		/// <summary>
		/// Keeps effects mostly to a single flag, preferring a newly added flag over the current
		/// one. Examples: from none, Shadow|Outline gives Shadow (priority Shadow, Outline,
		/// Lowered, Raised); from Outline, Outline|Raised gives Raised; 0 clears them. A current
		/// value that is a combination of flags matches no branch, and Value is stored as given.
		/// </summary>
		internal void SetDrawEffects(TRtCharDrawEffects Value)
		{
			if (this.FDrawEffects != Value)
			{
				if (this.FDrawEffects == 0)
				{
					if ((Value & TRtCharDrawEffects.Shadow) != 0)
					{
						Value = TRtCharDrawEffects.Shadow;
					}
					else if((Value & TRtCharDrawEffects.Outline) != 0)
					{
						Value = TRtCharDrawEffects.Outline;
					}
					else if ((Value & TRtCharDrawEffects.Lowered) != 0)
					{
						Value = TRtCharDrawEffects.Lowered;
					}
					else if ((Value & TRtCharDrawEffects.Raised) != 0)
					{
						Value = TRtCharDrawEffects.Raised;
					}
				}
				else if (this.FDrawEffects == TRtCharDrawEffects.Shadow)
				{
					if ((Value & TRtCharDrawEffects.Shadow) == 0)
					{
						Value = (TRtCharDrawEffects)((byte)(Value & ~TRtCharDrawEffects.Shadow));
					}
						
					if ((Value & TRtCharDrawEffects.Outline) != 0)
					{
						Value = TRtCharDrawEffects.Outline;
					}
					else if ((Value & TRtCharDrawEffects.Lowered) != 0)
					{
						Value = TRtCharDrawEffects.Lowered;
					}
					else if ((Value & TRtCharDrawEffects.Raised) != 0)
					{
						Value = TRtCharDrawEffects.Raised;
					}
				}
				else if (this.FDrawEffects == TRtCharDrawEffects.Outline)
				{
					if ((Value & TRtCharDrawEffects.Outline) == 0)
					{
						Value = (TRtCharDrawEffects)((byte)(Value & ~TRtCharDrawEffects.Outline));
					}
					if ((Value & TRtCharDrawEffects.Shadow) != 0)
					{
						Value = TRtCharDrawEffects.Shadow;
					}
					else if ((Value & TRtCharDrawEffects.Lowered) != 0)
					{
						Value = TRtCharDrawEffects.Lowered;
					}
					else if ((Value & TRtCharDrawEffects.Raised) != 0)
					{
						Value = TRtCharDrawEffects.Raised;
					}
				}
				else if (this.FDrawEffects == TRtCharDrawEffects.Lowered)
				{
					if ((Value & TRtCharDrawEffects.Lowered) == 0)
					{
						Value = (TRtCharDrawEffects)((byte)(Value & ~TRtCharDrawEffects.Lowered));
					}

					if ((Value & TRtCharDrawEffects.Shadow) != 0)
					{
						Value = TRtCharDrawEffects.Shadow;
					}
					else if ((Value & TRtCharDrawEffects.Outline) != 0)
					{
						Value = TRtCharDrawEffects.Outline;
					}
					else if ((Value & TRtCharDrawEffects.Raised) != 0)
					{
						Value = TRtCharDrawEffects.Raised;
					}
				}
				else if (this.FDrawEffects == TRtCharDrawEffects.Raised)
				{
					if ((Value & TRtCharDrawEffects.Raised) == 0)
					{
						Value = (TRtCharDrawEffects)((byte)(Value & ~TRtCharDrawEffects.Raised));
					}
					if ((Value & TRtCharDrawEffects.Shadow) != 0)
					{
						Value = TRtCharDrawEffects.Shadow;
					}
					else if ((Value & TRtCharDrawEffects.Outline) != 0)
					{
						Value = TRtCharDrawEffects.Outline;
					}
					else if ((Value & TRtCharDrawEffects.Lowered) != 0)
					{
						Value = TRtCharDrawEffects.Lowered;
					}
				}

				this.FDrawEffects = Value;

				if (this.mNeedsInvalidate != null)
				{
					this.mNeedsInvalidate();
				}
			}
		}

		/// <summary>
		/// Height, Size, Name and Style all change text metrics, so each one asks the owner to
		/// resize rather than just repaint.
		/// </summary>
		internal void SetHeight([In]int Value)
		{
			base.SetHeight(Value);

			if(this.mNeedsResize != null)
			{
				this.mNeedsResize();
			}
		}

		internal void SetSize([In]int Value)
		{
			base.SetSize(Value);

			if (this.mNeedsResize != null)
			{
				this.mNeedsResize();
			}
		}

		internal void SetName([In][TFontName()] string Value)
		{
			base.SetName(Value);

			if (this.mNeedsResize != null)
			{
				this.mNeedsResize();
			}
		}

		internal void SetStyle([In]TFontStyles Value)
		{
			base.SetStyle(Value);

			if (this.mNeedsResize != null)
			{
				this.mNeedsResize();
			}
		}

		/// <summary>
		/// Returns a new plain font copied from this one. Changing the copy does not affect this
		/// font.
		/// </summary>
		internal TFont GetAsTFont()
		{
			TFont result = new TFont();

			result.Assign(this);

			return result;
		}

		internal void SetAsTFont(TFont Value)
		{
			this.Assign(Value);
		}

		/// <summary>
		/// The reverse of SetFillColor: the TColor is converted back to ARGB. It notifies even when
		/// the value is unchanged.
		/// </summary>
		protected internal void SetColor([In]TColor Value)
		{
			base.SetColor(Value);

			this.FFillColor = RtGDI.Units.RtGDI.TColorToARGB(Value);

			if (this.mNeedsInvalidate != null)
			{
				this.mNeedsInvalidate();
			}
		}

		/// <summary>
		/// The Disposed_ flag makes repeated calls free the gradient only once.
		/// </summary>
		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				this.FGradient.Free();

				this.Disposed_ = true;
			}
		}

		/// <summary>
		/// A TRtFont source also passes the TFont check, so both blocks run for it. Any other
		/// source type goes to base.Assign.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			TFont SourceAsTFont;
			bool AlreadyCopiedColor = false;
			TRtFont SourceAsTRtFont;

			if (Source is TRtFont)
			{
				SourceAsTRtFont = (TRtFont)Source;

				// FFillColor is copied directly, and this flag stops the TFont block from
				// overwriting it through the lossier TColor path.
				AlreadyCopiedColor = true;

				this.FFillColor = SourceAsTRtFont.FFillColor;
				this.DrawEffects = SourceAsTRtFont.DrawEffects;
				this.RenderingHint = SourceAsTRtFont.RenderingHint;
				this.FGradient.Assign(SourceAsTRtFont.Gradient);
			}

			if (Source is TFont)
			{
				SourceAsTFont = (TFont)Source;

				// Name is set only when it differs, since its setter fires a resize.
				if (this.Name != SourceAsTFont.Name)
				{
					this.Name = SourceAsTFont.Name;
				}

				this.Height = SourceAsTFont.Height;

				if (!AlreadyCopiedColor)
				{
					if (this.Color != SourceAsTFont.Color)
					{
						this.Color = SourceAsTFont.Color;
					}
				}

				this.Style = SourceAsTFont.Style;

				// One resize request covers all metric changes made above, although the individual
				// setters may already have fired it.
				if (this.mNeedsResize != null)
				{
					this.mNeedsResize();
				}
			}
			else
			{
				base.Assign(Source);
			}
		}
		
		public TRtFont(ModifiedCallback WhenModified): base()
		{
			// Sets the colour through SetColor while mNeedsInvalidate is still null, so no
			// callback fires during construction.
			this.Color = 0;

			this.FRenderingHint = TRtTextRenderingHint.SystemDefault;

			this.mNeedsInvalidate = WhenModified;

			// The gradient gets the constructor's callback. A callback set later through
			// OnNeedsInvalidate is not passed on to it.
			this.FGradient = new TRtGradientSettings(this.mNeedsInvalidate);
		}

		[Browsable(false)]
		public TFont AsTFont
		{
			get
			{
				TFont result = this.GetAsTFont();

				return result;
			}
			set
			{
				this.SetAsTFont(value);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public ModifiedCallback get_OnNeedsInvalidate()
		{
			ModifiedCallback result = this.mNeedsInvalidate;

			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnNeedsInvalidate(ModifiedCallback Value)
		{
			this.mNeedsInvalidate = Value;
		}

		/// <summary>
		/// Adding a handler replaces the single stored callback. Removing clears it only if the
		/// same delegate is passed.
		/// </summary>
		[Browsable(false)]
		public event ModifiedCallback OnNeedsInvalidate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnNeedsInvalidate(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (object.ReferenceEquals(this.get_OnNeedsInvalidate(), value))
				{
					this.set_OnNeedsInvalidate(null);
				}
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public ModifiedCallback get_OnNeedsResize()
		{
			ModifiedCallback result = this.mNeedsResize;

			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnNeedsResize(ModifiedCallback Value)
		{
			this.mNeedsResize = Value;
		}

		/// <summary>
		/// Same single-callback rules as OnNeedsInvalidate. Methods marked Synchronized lock on
		/// this instance.
		/// </summary>
		[Browsable(false)]
		public event ModifiedCallback OnNeedsResize
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnNeedsResize(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (object.ReferenceEquals(this.get_OnNeedsResize(), value))
				{
					this.set_OnNeedsResize(null);
				}
			}
		}

		public new TFontCharset Charset
		{
			get
			{
				TFontCharset result = base.GetCharset();

				return result;
			}
			[param: In]
			set
			{
				base.SetCharset(value);
			}
		}

		/// <summary>
		/// Always false, whatever the charset.
		/// </summary>
		public bool stored_Charset()
		{
			bool result = false;

			return result;
		}

		public new TColor Color
		{
			get
			{
				TColor result = this.GetColor();

				return result;
			}
			[param: In]
			set
			{
				this.SetColor(value);
			}
		}

		/// <summary>
		/// Always false. The colour value is also held as FillColor.
		/// </summary>
		public bool stored_Color()
		{
			bool result = false;

			return result;
		}

		[TRtColor()]
		[Browsable(true)]
		public int FillColor
		{
			[return: TRtColor()]
			get
			{
				int result = this.FFillColor;

				return result;
			}
			[param: TRtColor()]
			set
			{
				this.SetFillColor(value);
			}
		}

		[TFontName()]
		[Browsable(true)]
		public new string Name
		{
			[return: TFontName()]
			get
			{
				string result = base.GetName();

				return result;
			}
			[param: In]
			[param: TFontName()]
			set
			{
				this.SetName(value);
			}
		}

		[Browsable(true)]
		public TRtGradientSettings Gradient
		{
			get
			{
				TRtGradientSettings result = this.FGradient;

				return result;
			}
			set
			{
				this.SetGradient(value);
			}
		}

		[Browsable(true)]
		public new int Height
		{
			get
			{
				int result = base.GetHeight();

				return result;
			}
			[param: In]
			set
			{
				this.SetHeight(value);
			}
		}

		public new int Size
		{
			get
			{
				int result = base.GetSize();

				return result;
			}
			[param: In]
			set
			{
				this.SetSize(value);
			}
		}

		/// <summary>
		/// Always false, whatever the size.
		/// </summary>
		public bool stored_Size()
		{
			bool result = false;

			return result;
		}

		/// <summary>
		/// The value is passed through SetDrawEffects, so the stored result may differ from what
		/// was assigned.
		/// </summary>
		[Browsable(true)]
		[DefaultValue((short)0)]
		public TRtCharDrawEffects DrawEffects
		{
			get
			{
				TRtCharDrawEffects result = this.FDrawEffects;

				return result;
			}
			set
			{
				this.SetDrawEffects(value);
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public TRtTextRenderingHint RenderingHint
		{
			get
			{
				TRtTextRenderingHint result = this.FRenderingHint;

				return result;
			}
			set
			{
				this.SetRenderingHint(value);
			}
		}

		[Browsable(true)]
		public new TFontStyles Style
		{
			get
			{
				TFontStyles result = base.GetStyle();

				return result;
			}
			[param: In]
			set
			{
				this.SetStyle(value);
			}
		}
	}
}
