/*
 * Draws and drives a split button with a main area on the left and a 14-pixel drop-down strip on
 * the right, each with its own TButtonState. GetBtnGlypImages cuts the Glyph strip into up,
 * disabled, clicked and down bitmaps. Paint picks one of these by the left state, after choosing a
 * gradient, themed or classic frame for each half. The mouse handlers change the two states and
 * call the empty LeftClick and RightClick hooks. ShowListWindow places the shared list form under
 * the button and sets FDroppedDn, which stops MouseUp and mouse-leave from resetting the pressed
 * and hot look.
 */
namespace RtUndoButtons
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    [TUnitName("RtUndoButtons")]
    public partial class TRtDropDnButton : TGraphicControl
    {

        /// <summary>
        /// Chooses the flat drawing path and the hover-only edges; Paint overwrites it from a
        /// TToolBar parent's Flat before every paint.
        /// </summary>
        internal bool FFlat;
        internal bool FTransparent;
        /// <summary>
        /// FLeftDown and FRightDown mark a half as latched. MouseDown then skips that half's press
        /// and click hook, and Paint and the mouse handlers show it as bsExclusive while the other
        /// half is used.
        /// </summary>
        internal bool FLeftDown;
        internal bool FRightDown;
        /// <summary>
        /// Hot flag, set on mouse enter and cleared on leave; the flat and themed painters draw the
        /// hover look from it, and exclusive dither is suppressed while it is set on a flat button.
        /// </summary>
        internal bool FMouseInControl;
        /// <summary>
        /// Set when the list form is shown; while it is true, MouseUp keeps both pressed states and
        /// CMMouseLeave keeps the hot state.
        /// </summary>
        internal bool FDroppedDn;
        /// <summary>
        /// Left is the main area and right is the drop-down strip; Paint forces both to bsDisabled
        /// while the control is disabled.
        /// </summary>
        internal TButtonState FLeftState;
        internal TButtonState FRightState;
        /// <summary>
        /// FMargin of -1 means automatic, and SetMargin rejects anything lower; a negative FSpacing
        /// also means automatic. PaintGlyphAndText resolves both.
        /// </summary>
        internal int FMargin;
        internal int FSpacing;
        /// <summary>
        /// FGlyph holds the strip the user sets; the next four bitmaps are frames that
        /// GetBtnGlypImages derives from it, and Destroy frees all five.
        /// </summary>
        internal TBitmap FGlyph;
        internal TBitmap FUpImage;
        internal TBitmap FDisabledImage;
        internal TBitmap FClickedImage;
        internal TBitmap FDownImage;
        internal TButtonLayout FLayout;
        /// <summary>
        /// Number of equal-width frames side by side in FGlyph; its integer value is the divisor
        /// for the frame width.
        /// </summary>
        internal TNumGlyphs FNumGlyphs;
        /// <summary>
        /// Application event hook, created without an owner in the constructor and freed in
        /// Destroy; its idle event goes to DoIdle only outside design time.
        /// </summary>
        internal TApplicationEvents FIdle;
        internal RtUndoStack.TRtUndoStack FUndoStack;
        /// <summary>
        /// Guards Destroy so the bitmaps and the idle hook are freed only once.
        /// </summary>
        internal bool Disposed_;

        /// <summary>
        /// Opens the list at the button's lower-left corner in screen coordinates, creating the
        /// shared form on first use with the application as owner. If the form would pass the right
        /// screen edge, it is pulled left to end at that edge. If it would pass the bottom, it is
        /// moved above the button: with the button at screen Y 700, height 22, list 200 and screen
        /// 768, 722 + 200 &gt; 768 gives P.Y = 722 - 200 - 22 = 500, so the list ends exactly at
        /// the button's top.
        /// </summary>
        internal void ShowListWindow()
        {
            TPoint P;
            //Position the Listbox below the Button
            P.X = 0;
            P.Y = Height;
            P = ClientToScreen(P);

            if (RtUndoButtons.Units.RtUndoButtons.RtUndoListFrm == null)
            {
                RtUndoButtons.Units.RtUndoButtons.RtUndoListFrm = new TRtUndoListFrm(Borland.Vcl.Units.Forms.Application);
            }
            // Adjust the Position when beyond Screen size
            if ((P.X + RtUndoButtons.Units.RtUndoButtons.RtUndoListFrm.Width) > Borland.Vcl.Units.Forms.Screen.Width)
            {
                P.X = Borland.Vcl.Units.Forms.Screen.Width - RtUndoButtons.Units.RtUndoButtons.RtUndoListFrm.Width;
            }
            if ((P.Y + RtUndoButtons.Units.RtUndoButtons.RtUndoListFrm.Height) > Borland.Vcl.Units.Forms.Screen.Height)
            {
                P.Y = P.Y - RtUndoButtons.Units.RtUndoButtons.RtUndoListFrm.Height - Height;
            }
            RtUndoButtons.Units.RtUndoButtons.RtUndoListFrm.Left = P.X;
            RtUndoButtons.Units.RtUndoButtons.RtUndoListFrm.Top = P.Y;
            // Set before the form is shown; from here on MouseUp and CMMouseLeave leave the
            // button's states alone.
            FDroppedDn = true;
            // define ParentButton of the List
            RtUndoButtons.Units.RtUndoButtons.RtUndoListFrm.FParentBtn = this;
            RtUndoButtons.Units.RtUndoButtons.RtUndoListFrm.FForRedo = this is TRtRedoButton;
            RtUndoButtons.Units.RtUndoButtons.RtUndoListFrm.Show();
        }
        /// <summary>
        /// Empty hooks for subclasses: DoIdle runs on application idle (wired only outside design
        /// time), LeftClick on a press of the main area, RightClick on a press of the drop-down
        /// strip.
        /// </summary>
        internal virtual void DoIdle(System.Object Sender, ref bool Done)
        {
        }
        internal virtual void LeftClick( )
        {
        }
        internal virtual void RightClick()
        {
        }
        /// <summary>
        /// Rebuilds the four state bitmaps from FGlyph, whose frames lie side by side in the order
        /// up, disabled, clicked, down. Frame width W is Glyph.Width / NumGlyphs: a 64×16 glyph
        /// with four frames gives W = 16 and frames at X 0, 16, 32 and 48. The disabled image is
        /// frame 1 reworked through a monochrome mask, or with a single frame is made from frame 0.
        /// A missing clicked or down frame falls back to a copy of the up image. System colours are
        /// baked in, so CMSysColorChange calls this again.
        /// </summary>
        internal void GetBtnGlypImages()
        {
            // Heights are zeroed first, so an empty or missing glyph leaves all four images blank
            // instead of keeping frames from the previous glyph.
            FUpImage.Height = 0;
            FDisabledImage.Height = 0;
            FClickedImage.Height = 0;
            FDownImage.Height = 0;
            if ((FGlyph != null) && ((FGlyph.Width != 0) && (FGlyph.Height != 0)))
            {
                // Integer division: a width that the count does not divide drops the leftover
                // pixels at the right end of the strip.
                int W = FGlyph.Width / (int) FNumGlyphs;
                //Create Unpushed Image
                TRect Src = Borland.Vcl.Units.Types.Rect(0, 0, W, FGlyph.Height);
                // Dest stays the frame-0 rectangle (0, 0, W, H) and is the target for every frame
                // copied below, whichever source frame is used.
                TRect Dest = Src;
                // FUpImage is replaced by a fresh bitmap here, while the disabled, clicked and
                // down images are reused and resized in place.
                FUpImage = new TBitmap();
                FUpImage.HandleType = TBitmapHandleType.bmDDB;
                FUpImage.Width = W;
                FUpImage.Height = FGlyph.Height;
                FUpImage.Canvas.Brush.Color = Borland.Vcl.Units.Graphics.clBtnFace; // unpushed
                FUpImage.Palette = Borland.Vcl.Units.Graphics.CopyPalette(FGlyph.Palette);
                FUpImage.Canvas.CopyRect(Dest, FGlyph.Canvas, Src);
                FUpImage.Transparent = true;
                // create the Disabled Image
                uint Index;
                int I;
                // The disabled frame is index 1 when the strip has at least two frames; otherwise
                // it is the up frame at index 0.
                if ((uint)(int) FNumGlyphs < 2U)
                {
                    Index = 0;
                }
                else
                {
                    Index = 1;
                }
                I = Convert.ToInt32(Index);
                Src = Borland.Vcl.Units.Types.Rect(I * W, 0, (I + 1) * W, FGlyph.Height);
                // create the "disabled" version
                FDisabledImage.HandleType = TBitmapHandleType.bmDDB;
                FDisabledImage.Width = W;
                FDisabledImage.Height = FGlyph.Height;
                FDisabledImage.Canvas.Brush.Color = Borland.Vcl.Units.Graphics.clBtnFace; // unpushed
                FDisabledImage.Palette = Borland.Vcl.Units.Graphics.CopyPalette(FGlyph.Palette);
                FDisabledImage.Canvas.CopyRect(Dest, FGlyph.Canvas, Src);
                FDisabledImage.Transparent = true;
                // create a mask
                TBitmap Mask = new TBitmap();
                Mask.HandleType = TBitmapHandleType.bmDDB;
                Mask.Width = W;
                Mask.Height = FGlyph.Height;
                // create a mask from the disabled image
                Mask.Monochrome = true;
                uint FDC;
                uint hSource;
                // With two or more frames, the supplied disabled frame is reworked in two passes.
                // The frame is copied into the mask, first with the brush set to white and then
                // with it set to gray, and each time the mask is blitted back onto the frame with
                // the button-highlight brush selected.
                if ((uint)(int) FNumGlyphs > 1U)
                    // make all non-glyph pixels (usually all Magenta pixels) clBlack in the our
                    // (monochrome)) mask
                    // (so they are also black in the disabled image) and create the flat image
                {
                    FDisabledImage.Canvas.Brush.Color = Borland.Vcl.Units.Graphics.clWhite;
                    Mask.Canvas.CopyRect(Dest, FDisabledImage.Canvas, Dest);
                    FDisabledImage.Canvas.Brush.Color = Borland.Vcl.Units.Graphics.clBtnHighlight;
                    FDC = FDisabledImage.Canvas.Handle;
                    hSource = Mask.Canvas.Handle;
                    Borland.Vcl.Units.Windows.SetTextColor(FDC, 0U);
                    Borland.Vcl.Units.Windows.SetBkColor(FDC, (uint) Borland.Vcl.Units.Graphics.ColorToRGB(Borland.Vcl.Units.Graphics.clWhite));
                    Borland.Vcl.Units.Windows.BitBlt(FDC, 0, 0, W, FGlyph.Height, hSource, 0, 0, 0XE20746U);
                    FDisabledImage.Canvas.Brush.Color = Borland.Vcl.Units.Graphics.clGray;
                    Mask.Canvas.CopyRect(Dest, FDisabledImage.Canvas, Dest);
                    FDisabledImage.Canvas.Brush.Color = Borland.Vcl.Units.Graphics.clBtnHighlight;
                    FDC = FDisabledImage.Canvas.Handle;
                    hSource = Mask.Canvas.Handle;
                    Borland.Vcl.Units.Windows.SetTextColor(FDC, 0U);
                    Borland.Vcl.Units.Windows.SetBkColor(FDC, (uint) Borland.Vcl.Units.Graphics.ColorToRGB(Borland.Vcl.Units.Graphics.clWhite));
                    Borland.Vcl.Units.Windows.BitBlt(FDC, 0, 0, W, FGlyph.Height, hSource, 0, 0, 0XE20746U);
                }
                else
                {
                    // quick hack for ***one*** Glyph Buttons	
                    FDisabledImage.Canvas.Brush.Color = FDisabledImage.TransparentColor;
                    // Litte trick to convert Magenta BKs of the Glyph 
                    //      into White BKs for a monochrome Disabled Image
                    Mask.Canvas.CopyMode = Borland.Vcl.Units.Graphics.cmSrcInvert;
                    // One-frame case: the mask is built from the frame copy with cmSrcInvert. It
                    // is then blitted twice, first with the highlight brush shifted one pixel
                    // right and down, then with the shadow brush at the origin, which produces the
                    // offset two-tone outline.
                    Mask.Canvas.CopyRect(Dest, FDisabledImage.Canvas, Dest);
                    FDisabledImage.Canvas.Brush.Color = Borland.Vcl.Units.Graphics.clBtnHighlight;
                    FDC = FDisabledImage.Canvas.Handle;
                    hSource = Mask.Canvas.Handle;
                    Borland.Vcl.Units.Windows.SetTextColor(FDC, 0U);
                    Borland.Vcl.Units.Windows.SetBkColor(FDC, (uint) Borland.Vcl.Units.Graphics.ColorToRGB(Borland.Vcl.Units.Graphics.clWhite));
                    Borland.Vcl.Units.Windows.BitBlt(FDC, 1, 1, W, FGlyph.Height, hSource, 0, 0, 0XE20746U);
                    // and so shifting by one pixel our white-based Mask
                    // will produce a nice pushed-down Image :-) 
                    FDisabledImage.Canvas.Brush.Color = Borland.Vcl.Units.Graphics.clBtnShadow;
                    FDC = FDisabledImage.Canvas.Handle;
                    hSource = Mask.Canvas.Handle;
                    Borland.Vcl.Units.Windows.SetTextColor(FDC, 0U);
                    Borland.Vcl.Units.Windows.SetBkColor(FDC, (uint) Borland.Vcl.Units.Graphics.ColorToRGB(Borland.Vcl.Units.Graphics.clWhite));
                    Borland.Vcl.Units.Windows.BitBlt(FDC, 0, 0, W, FGlyph.Height, hSource, 0, 0, 0XE20746U);
                }
                // The mask is only needed for the blits above.
                Mask.Free();
                // create the "down " version

                if ((uint)(int) FNumGlyphs < 3U)
                {
                    // With fewer than three frames, the clicked image that Paint shows for
                    // bsExclusive is a copy of the up image; otherwise it is frame 2.
                    FClickedImage.Assign(FUpImage);
                }
                else
                {
                    I = 2;
                    Src = Borland.Vcl.Units.Types.Rect(I * W, 0, (I + 1) * W, FGlyph.Height);
                    FClickedImage.HandleType = TBitmapHandleType.bmDDB;
                    FClickedImage.Width = W;
                    FClickedImage.Height = FGlyph.Height;
                    FClickedImage.Canvas.Brush.Color = Borland.Vcl.Units.Graphics.clBtnFace; // pushed
                    FClickedImage.Palette = Borland.Vcl.Units.Graphics.CopyPalette(FGlyph.Palette);
                    FClickedImage.Canvas.CopyRect(Dest, FGlyph.Canvas, Src);
                    FClickedImage.Transparent = true;
                }
                if ((uint)(int) FNumGlyphs < 4U)
                {
                    // Frame 3 feeds the down image that Paint uses for bsDown; with fewer than
                    // four frames, it is the up image again.
                    FDownImage.Assign(FUpImage);
                }
                else
                {
                    I = 3;
                    Src = Borland.Vcl.Units.Types.Rect(I * W, 0, (I + 1) * W, FGlyph.Height);
                    FDownImage.HandleType = TBitmapHandleType.bmDDB;
                    FDownImage.Width = W;
                    FDownImage.Height = FGlyph.Height;
                    FDownImage.Canvas.Brush.Color = Borland.Vcl.Units.Graphics.clBtnFace; // pushed
                    FDownImage.Palette = Borland.Vcl.Units.Graphics.CopyPalette(FGlyph.Palette);
                    FDownImage.Canvas.CopyRect(Dest, FGlyph.Canvas, Src);
                    FDownImage.Transparent = true;
                }
            }
        }
        internal void SetGlyph(TBitmap Value)
        {
            // FGlyph stays the same object; Assign copies Value's picture into it before the
            // derived images are rebuilt and the control is repainted.
            FGlyph.Assign(Value);
            GetBtnGlypImages();
            Invalidate();
        }
        internal void SetNumGlyphs(TNumGlyphs Value)
        {
            // Only a changed count rebuilds the images, because the frame width and the choice of
            // fallbacks depend on it.
            if (FNumGlyphs != Value)
            {
                FNumGlyphs = Value;
                GetBtnGlypImages();
                Invalidate();
            }
        }
        internal void SetLayout(TButtonLayout Value)
        {
            if (FLayout != Value)
            {
                FLayout = Value;
                Invalidate();
            }
        }
        internal void SetMargin(int Value)
        {
            // -1 selects the automatic margin in PaintGlyphAndText; values below -1 are ignored
            // without any error.
            if ((Value != FMargin) && (Value >= -1))
            {
                FMargin = Value;
                Invalidate();
            }
        }
        internal void SetSpacing(int Value)
        {
            // Any value is accepted; a negative spacing makes PaintGlyphAndText compute the
            // spacing itself.
            if (Value != FSpacing)
            {
                FSpacing = Value;
                Invalidate();
            }
        }
        internal void SetTransparent(bool Value)
        {
            // Transparent drops csOpaque so the parent shows through, and opaque sets it again.
            // Paint also drives this setter from a TToolBar parent, but it only acts on a real
            // change.
            if (Value != FTransparent)
            {
                FTransparent = Value;
                if (FTransparent)
                    ControlStyle = ControlStyle & ~TControlStyle.csOpaque;
                else
                    ControlStyle = ControlStyle | TControlStyle.csOpaque;
                Invalidate();
            }
        }
        internal void SetFlat(bool Value)
        {
            if (Value != FFlat)
            {
                FFlat = Value;
                Invalidate();
            }
        }
        /// <summary>
        /// Places Btn and the caption in the main area, whose width leaves out the drop-down strip
        /// (Width - 14 + 1, so 24 at the default width of 37). FLayout sets the axis the glyph and
        /// text follow; both are centred on the other axis. Automatic margin and spacing are
        /// written into FMargin and FSpacing only while the positions are computed, then put back
        /// before any drawing.
        /// </summary>
        internal void PaintGlyphAndText(TPoint Offset, TBitmap Btn)
        {
            //  for Text-AlignBottom/Right if there is enough space
            TPoint OffsOut = new TPoint();
            // for Image-AlignTop
            TPoint ImagePos = new TPoint();
            //  for Text-AlignTop/Right
            TPoint ClientSize = Borland.Vcl.Units.Types.Point(Width - 14 + 1, Height);
            TPoint ImgSize;
            if (Btn != null)
            {
                ImgSize = Borland.Vcl.Units.Types.Point(Btn.Width, Btn.Height);
            }
            else
            {
                ImgSize = Borland.Vcl.Units.Types.Point(0, 0);
            }
            TPoint TextSize;
            TRect CalcRect;
            // Without DT_WORDBREAK, DT_CALCRECT measures a single line and widens CalcRect to fit
            // it, so a long caption can come out wider than the main area.
            if ((Caption ==null? 0:  Caption.Length  ) > 0)
            {
                //  Text is too long for the Button?
                CalcRect = Borland.Vcl.Units.Types.Rect(0, 0, ClientSize.X, 0);
                Borland.Vcl.Units.Windows.DrawText(Canvas.Handle, Caption,   Caption ==null? 0:  Caption.Length  , ref CalcRect, Borland.Vcl.Units.Windows.DT_CALCRECT);
                TextSize = Borland.Vcl.Units.Types.Point(CalcRect.Right - CalcRect.Left, CalcRect.Bottom - CalcRect.Top);
            
            }
            else
            {
                CalcRect = Borland.Vcl.Units.Types.Rect(0, 0, 0, 0);
				TextSize = Borland.Vcl.Units.Types.Point(0,0);
            }
            // Centring on the cross axis is rows for left and right layouts and columns for top
            // and bottom ones. For example, an area height of 22 and a 16-pixel glyph give
            // ImagePos.Y = (22 - 16 + 1) / 2 = 3.
            if ((FLayout == TButtonLayout.blGlyphLeft) || (FLayout == TButtonLayout.blGlyphRight))
            {
                ImagePos.Y = (ClientSize.Y - ImgSize.Y + 1) / 2;
                OffsOut.Y = (ClientSize.Y - TextSize.Y +1) /2;
            }
            else
            {
                ImagePos.X = (ClientSize.X - ImgSize.X + 1) / 2;
                OffsOut.X = (ClientSize.X - TextSize.X +1) /2;
            }
            int SavedMargin = FMargin;
            int SavedSpacing = FSpacing;
            // if there is no text or no image, then Spacing is irrelevant
            if ((TextSize.X == 0) || (ImgSize.X == 0))
            {
                // This writes into FSpacing itself for this layout only; it is put back with the
                // margin once the positions are set.
                FSpacing = 0;
            }
            // Margin Or Spacing not specified - dynamic layout
            if (FMargin == -1)
            {
                // Both automatic: margin, spacing and the far gap share the free length equally,
                // each getting (area - image - text) / 3. For example, width 60 with a 16-pixel
                // glyph and 20-pixel text gives 24 / 3 = 8.
                if (FSpacing < 0)
                {
                    TPoint TotalSize = Borland.Vcl.Units.Types.Point(ImgSize.X + TextSize.X, ImgSize.Y + TextSize.Y);
                    if ((FLayout == TButtonLayout.blGlyphLeft) || (FLayout == TButtonLayout.blGlyphRight))
                    {
                        // Like the spacing, the computed margin is stored in FMargin for this
                        // layout only. Both values are put back once the positions are set.
                        FMargin = (ClientSize.X - TotalSize.X) / 3;
                    }
                    else
                    {
                        FMargin = (ClientSize.Y - TotalSize.Y) / 3;
                    }
                    FSpacing = FMargin;
                }
                else
                {
                    // Spacing explicit, calculate Margin
                    TPoint TotalSizeFixed = Borland.Vcl.Units.Types.Point(ImgSize.X + FSpacing + TextSize.X,
                                                             ImgSize.Y + FSpacing + TextSize.Y);
                    // Fixed spacing centres the glyph-plus-text block. With the defaults and no
                    // caption, spacing was zeroed above and the total is 16, so in an area of 24
                    // the margin is (24 - 16 + 1) / 2 = 4 and the glyph starts at X 4.
                    if ((FLayout == TButtonLayout.blGlyphLeft) || (FLayout == TButtonLayout.blGlyphRight))
                    {
                        FMargin = (ClientSize.X - TotalSizeFixed.X + 1) / 2;
                    }
                    else
                    {
                        FMargin = (ClientSize.Y - TotalSizeFixed.Y + 1) / 2;
                    }
                }
            }
            else if (FSpacing < 0)
            {
                // Fixed margin with automatic spacing centres the text in whatever length is left
                // after the margin and the glyph.
                TPoint InnerSize = Borland.Vcl.Units.Types.Point(ClientSize.X - (FMargin + ImgSize.X), ClientSize.Y - (FMargin + ImgSize.Y));
                if ((FLayout == TButtonLayout.blGlyphLeft) || (FLayout == TButtonLayout.blGlyphRight))
                {
                    FSpacing = (InnerSize.X - TextSize.X) / 2;
                }
                else
                {
                    FSpacing = (InnerSize.Y - TextSize.Y) / 2;
                }
            }
            // The glyph sits at the margin from its own side and the text follows it after the
            // spacing; for right and bottom layouts, both are measured back from the far edge.
            switch (FLayout)
            {
                case TButtonLayout.blGlyphLeft:
                    ImagePos.X = FMargin;
                    OffsOut.X = ImagePos.X + ImgSize.X + FSpacing;
                    break;
                case TButtonLayout.blGlyphRight:
                    ImagePos.X = ClientSize.X - FMargin - ImgSize.X;
                    OffsOut.X = ImagePos.X - FSpacing - TextSize.X;
                    break;
                case TButtonLayout.blGlyphTop:
                    ImagePos.Y = FMargin;
                    OffsOut.Y = ImagePos.Y + ImgSize.Y + FSpacing;
                    break;
                case TButtonLayout.blGlyphBottom:
                    ImagePos.Y = ClientSize.Y - FMargin - ImgSize.Y;
                    OffsOut.Y = ImagePos.Y - FSpacing - TextSize.Y;
                    break;
            }
            FMargin = SavedMargin;
            FSpacing = SavedSpacing;
            // handle any change in layout
            ImagePos.X = ImagePos.X + Offset.X;
            ImagePos.Y = ImagePos.Y + Offset.Y;
            // With themes on, the press offset moves only the glyph and not the caption; with
            // themes off, both move.
            if (Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled)
            {
                Borland.Vcl.Units.Types.OffsetRect(ref CalcRect, OffsOut.X, OffsOut.Y);
            }
            else
            {
                Borland.Vcl.Units.Types.OffsetRect(ref CalcRect, OffsOut.X + Offset.X, OffsOut.Y + Offset.Y);
            }
            // Draw Image
            if (Btn != null)
            {
                Canvas.Draw(ImagePos.X, ImagePos.Y, Btn);
            }
            TCanvas C = Canvas;
            C.Brush.Style = TBrushStyle.bsClear;
            // and Caption
            if (FLeftState == TButtonState.bsDisabled)
            {
                // A disabled caption is drawn twice, in highlight one pixel right and down and
                // then in shadow at its true place. The state tested is the left one, since the
                // caption belongs to the main area.
                Borland.Vcl.Units.Types.OffsetRect(ref CalcRect, 1, 1);
                C.Font.Color = Borland.Vcl.Units.Graphics.clBtnHighlight;
                DrawCaptionText(C.Handle, Caption,   Caption ==null? 0:  Caption.Length  , ref CalcRect, Borland.Vcl.Units.Windows.DT_CENTER | Borland.Vcl.Units.Windows.DT_VCENTER);
                Borland.Vcl.Units.Types.OffsetRect(ref CalcRect, -1, -1);
                C.Font.Color = Borland.Vcl.Units.Graphics.clBtnShadow;
                DrawCaptionText(C.Handle, Caption,   Caption ==null? 0:  Caption.Length  , ref CalcRect, Borland.Vcl.Units.Windows.DT_CENTER | Borland.Vcl.Units.Windows.DT_VCENTER);
            }
            else
            {
                DrawCaptionText(C.Handle, Caption,   Caption ==null? 0:  Caption.Length  , ref CalcRect, Borland.Vcl.Units.Windows.DT_CENTER | Borland.Vcl.Units.Windows.DT_VCENTER);
            }
        }
        /// <summary>
        /// Classic frame for the main area, from X 0 to Width - 14 + 1. It also reports the press
        /// offset used by PaintGlyphAndText: 1,1 when bsDown or bsExclusive, otherwise 0,0.
        /// </summary>
        internal void PaintLeftBtnNormal(ref TPoint Offset)
        {
            int Flags;
            TRect R = Borland.Vcl.Units.Types.Rect(0, 0, Width - 14+ 1, Height);
            // Non-flat: a system push-button frame, drawn sunken when pressed. DFCS_ADJUSTRECT
            // shrinks R to the inside of the frame for the dither fill below.
            if (!FFlat)
            {
                //Draw MainButton
                Flags = Windows.DFCS_BUTTONPUSH | Windows.DFCS_ADJUSTRECT;
                if ((FLeftState == TButtonState.bsDown) || (FLeftState == TButtonState.bsExclusive))
                {
                    Flags = Flags | Windows.DFCS_PUSHED;
                }
                Borland.Vcl.Units.Windows.DrawFrameControl(Canvas.Handle, ref R, Windows.DFC_BUTTON, (uint) Flags);
            }
            else
            {
                // Flat: an edge appears only when pressed, when hovered while enabled, or at
                // design time. Otherwise an opaque button fills with Color and a transparent one
                // draws nothing, keeping the background Paint laid down.
                if (((FLeftState == TButtonState.bsDown) || (FLeftState == TButtonState.bsExclusive)) ||
                    ((FMouseInControl && (FLeftState != TButtonState.bsDisabled)) || ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)))
                {
                    Borland.Vcl.Units.Windows.DrawEdge(Canvas.Handle, ref R, (uint) ((FLeftState == TButtonState.bsDown) || 
                        (FLeftState == TButtonState.bsExclusive) ? RtUndoButtons.Units.RtUndoButtons.DownStyles[1] : RtUndoButtons.Units.RtUndoButtons.DownStyles[0]),
                              (uint) RtUndoButtons.Units.RtUndoButtons.FillStyles[FTransparent ? 1 : 0] | Windows.BF_RECT);
                }
                else if (!FTransparent)
                {
                    Canvas.Brush.Color = Color;
                    Canvas.FillRect(R);
                }
                // Inset by one pixel so the exclusive pattern below stays inside the edge.
                Borland.Vcl.Units.Windows.InflateRect(ref R, -1, -1);
            }
            if ((FLeftState == TButtonState.bsDown) || (FLeftState == TButtonState.bsExclusive))
            {
                // bsExclusive shows the face/highlight dither, except on a hovered flat button,
                // where only the edge drawn above is shown.
                if (FLeftState == TButtonState.bsExclusive)
                {
                        if (!(FFlat && FMouseInControl))
                        {
                        Canvas.Brush.Bitmap = Borland.Vcl.Units.Graphics.AllocPatternBitmap(Borland.Vcl.Units.Graphics.clBtnFace, Borland.Vcl.Units.Graphics.clBtnHighlight);
                        Canvas.FillRect(R);
                        }
                }
                Offset.X = 1;
                Offset.Y = 1;

            }
            else
            {
                Offset.X = 0;
                Offset.Y = 0;
            }
        }
        /// <summary>
        /// Same frame logic for the drop-down strip, from X Width - 13 to Width. The offset
        /// differs: it is 1,1 only for bsExclusive with the dither drawn and 0,0 for any other
        /// pressed case. For an unpressed strip, Offset keeps the value passed in, which in Paint
        /// is the main area's offset, and Paint places the arrow with it.
        /// </summary>
        internal void PaintRightBtnNormal(ref TPoint Offset)
        {
            int Flags;
            TRect R = Borland.Vcl.Units.Types.Rect(Width - 14 + 1, 0, Width, Height);
            if (!FFlat)
            {
                //Draw DropDown-Button
                Flags = Windows.DFCS_BUTTONPUSH | Windows.DFCS_ADJUSTRECT;
                if ((FRightState == TButtonState.bsDown) || (FRightState == TButtonState.bsExclusive))
                {
                        Flags = Flags | Windows.DFCS_PUSHED;
                }
                Borland.Vcl.Units.Windows.DrawFrameControl(Canvas.Handle, ref R, Windows.DFC_BUTTON, (uint) Flags);
            }
            else
            {
                if (((FRightState == TButtonState.bsDown) || (FRightState == TButtonState.bsExclusive)) ||
                    ((FMouseInControl && (FRightState != TButtonState.bsDisabled)) || ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)))
                {
                    Borland.Vcl.Units.Windows.DrawEdge(Canvas.Handle, ref R, (uint) ((FRightState == TButtonState.bsDown) ||
                        (FRightState == TButtonState.bsExclusive) ? RtUndoButtons.Units.RtUndoButtons.DownStyles[1] : RtUndoButtons.Units.RtUndoButtons.DownStyles[0]),
                              (uint) RtUndoButtons.Units.RtUndoButtons.FillStyles[FTransparent ? 1 : 0] | Windows.BF_RECT);
                }
                else if (!FTransparent)
                {
                    Canvas.Brush.Color = Color;
                    Canvas.FillRect(R);
                }
                Borland.Vcl.Units.Windows.InflateRect(ref R, -1, -1);
            }
            if ((FRightState == TButtonState.bsDown) || (FRightState == TButtonState.bsExclusive))
            {
                if (FRightState == TButtonState.bsExclusive)
                {
                    if (!(FFlat && FMouseInControl))
                    {
                        Canvas.Brush.Bitmap = Borland.Vcl.Units.Graphics.AllocPatternBitmap(Borland.Vcl.Units.Graphics.clBtnFace, Borland.Vcl.Units.Graphics.clBtnHighlight);
                        Canvas.FillRect(R);
                        Offset.X = 1;
                        Offset.Y = 1;
                        return;
                    }
                }
                Offset.X = 0;
                Offset.Y = 0;
            }
        }
        /// <summary>
        /// Called only under a TToolBar with gradient drawing, which Paint checks before this cast.
        /// An unpressed area draws nothing and keeps the gradient background. A pressed one gets a
        /// rectangle over X 0 to Width - 14, filled from the toolbar's HotTrackColor, passed
        /// through GetShadowColor with -25 for bsDown, and outlined with that fill passed through
        /// GetShadowColor with -50. Offset is not changed.
        /// </summary>
        internal void PaintLeftBtnGradient(ref TPoint Offset)
        {
            TColor StartColor;
            TColor EndColor;
            TRect R;
            if ((FLeftState == TButtonState.bsDown) || (FLeftState == TButtonState.bsExclusive))
            {
                R = Borland.Vcl.Units.Types.Rect(0, 0, Width - 14, Height);
                StartColor = ((TToolBar) Parent).HotTrackColor;
                if (FLeftState == TButtonState.bsDown)
                {
                    StartColor = GraphUtil.GetShadowColor(StartColor, -25);
                }
                EndColor = GraphUtil.GetShadowColor(StartColor, -50);
                Canvas.Pen.Color = EndColor;
                Canvas.Brush.Color = StartColor;
                Canvas.Rectangle(R);
            }
        }
        /// <summary>
        /// Mirror of the left gradient painter for the strip from Width - 14 to Width, with the
        /// same colour rules and Offset likewise untouched.
        /// </summary>
        internal void PaintRightBtnGradient(ref TPoint Offset)
        {
            TColor StartColor;
            TColor EndColor;
            TRect R;
            if ((FRightState == TButtonState.bsDown) || (FRightState == TButtonState.bsExclusive))
            {
                R = Borland.Vcl.Units.Types.Rect(Width - 14, 0, Width, Height);
                StartColor = ((TToolBar) Parent).HotTrackColor;
                if (FRightState == TButtonState.bsDown)
                {
                    StartColor = GraphUtil.GetShadowColor(StartColor, -25);
                }
                EndColor = GraphUtil.GetShadowColor(StartColor, -50);

                Canvas.Pen.Color = EndColor;
                Canvas.Brush.Color = StartColor;
                Canvas.Rectangle(R);
            }
        }
        /// <summary>
        /// Picks the split-button theme element by state, in the order disabled, pressed, hot,
        /// normal. It draws that element over the main area and returns offset (1, 0) when pressed,
        /// so the glyph shifts right only.
        /// </summary>
        internal void PaintLeftBtnThemed(ref TPoint Offset)
        {
            TThemedToolBar ToolBar;
            TRect R;
            TThemedElementDetails Details;
            if (!Enabled)
            {
                ToolBar = TThemedToolBar.ttbSplitButtonDisabled;
            }
            else if ((FLeftState == TButtonState.bsDown) || (FLeftState == TButtonState.bsExclusive))
            {
                ToolBar = TThemedToolBar.ttbSplitButtonPressed;
            }
            else if (FMouseInControl)
            {
                ToolBar = TThemedToolBar.ttbSplitButtonHot;
            }
            else
            {
                ToolBar = TThemedToolBar.ttbSplitButtonNormal;
            }
            // reset the ttbToolBar for non-TToolBar parents
            if (!(Parent is TToolBar) && !FFlat)
            {
                // Outside a toolbar, a non-flat button always uses the hot element, so the
                // disabled, pressed and normal elements are not used there.
                ToolBar = TThemedToolBar.ttbSplitButtonHot;
            }
            // Draw Main Button
            R = ClientRect;
            R.Right = R.Right - 14 + 1;
            Details = Borland.Vcl.Units.Themes.ThemeServices().GetElementDetails(ToolBar);
            Borland.Vcl.Units.Themes.ThemeServices().DrawElement(Canvas.Handle, Details, R);
            R = Borland.Vcl.Units.Themes.ThemeServices().ContentRect(Canvas.Handle, Details, R);
            // Sensible Text color if Button is down
            if (ToolBar == TThemedToolBar.ttbSplitButtonPressed)
            {
                if (ToolBar != 0)
                {
                    // The pressed caption uses the highlight text colour; Paint copies Font back
                    // onto Canvas.Font at the start of the next paint.
                    Canvas.Font.Color = Borland.Vcl.Units.Graphics.clHighlightText;
                }
                Offset = Borland.Vcl.Units.Types.Point(1, 0);
            }
            else
            {
                Offset = Borland.Vcl.Units.Types.Point(0, 0);
            }

        }
        /// <summary>
        /// Same element selection for the drop-down strip, using the drop-down variants of the
        /// split-button elements, drawn over X Width - 13 to Width.
        /// </summary>
        internal void PaintRightBtnThemed(ref TPoint Offset)
        {
            TThemedToolBar ToolBar;
            TRect R;
            TThemedElementDetails Details;
            if (!Enabled)
            {
                ToolBar = TThemedToolBar.ttbSplitButtonDropDownDisabled;
            }
            else if ((FRightState == TButtonState.bsDown) || (FRightState == TButtonState.bsExclusive))
            {
                ToolBar = TThemedToolBar.ttbSplitButtonDropDownPressed;
            }
            else if (FMouseInControl)
            {
                ToolBar = TThemedToolBar.ttbSplitButtonDropDownHot;
            }
            else
            {
                ToolBar = TThemedToolBar.ttbSplitButtonDropDownNormal;
            }
            // reset the ttbToolBar for non-TToolBar parents
            if (!(Parent is TToolBar) && !FFlat)
            {
                ToolBar = TThemedToolBar.ttbSplitButtonDropDownHot;
            }
            // Draw DropDown-Button
            R = ClientRect;
            R.Left = R.Right - 14 + 1;
            Details = Borland.Vcl.Units.Themes.ThemeServices().GetElementDetails(ToolBar);
            Borland.Vcl.Units.Themes.ThemeServices().DrawElement(Canvas.Handle, Details, R);
            R = Borland.Vcl.Units.Themes.ThemeServices().ContentRect(Canvas.Handle, Details, R);
            // Sensible Text color if Button is down
            if (ToolBar == TThemedToolBar.ttbSplitButtonPressed)
            {
                if (ToolBar != 0)
                {
                    Canvas.Font.Color = Borland.Vcl.Units.Graphics.clHighlightText;
                }
                Offset = Borland.Vcl.Units.Types.Point(1, 0);
            }
            else
            {
                Offset = Borland.Vcl.Units.Types.Point(0, 0);
            }
        }
        [MessageMethod(Controls.CM_FONTCHANGED)]
        public virtual void CMFontChanged(ref TMessage Message)
        {
            // A font change alters the measured caption, so a repaint re-runs the layout in
            // PaintGlyphAndText.
            Invalidate();
        }

        [MessageMethod(Controls.CM_TEXTCHANGED)]
        public virtual void CMTextChanged(ref TMessage Message)
        {
            // A new caption changes the text size and therefore the automatic margin and spacing,
            // so the control is repainted.
            Invalidate();
        }

        [MessageMethod(Controls.CM_SYSCOLORCHANGE)]
        public virtual void CMSysColorChange(ref TMessage Message)
        {
            // The derived images contain clBtnFace, clBtnHighlight and clBtnShadow pixels, so a
            // system colour change rebuilds them before repainting.
            GetBtnGlypImages();
            Invalidate();
        }

        [MessageMethod(Controls.CM_MOUSEENTER)]
        public virtual void CMMouseEnter(ref TMessage Message)
        {
            base.CMMouseEnter(ref Message);
            // Hot tracking applies to an enabled flat button that is not yet hot, or whenever
            // themes are on; at design time the flag is never set. Repaint draws at once rather
            // than waiting for the next paint message.
            if (FFlat && !FMouseInControl && Enabled || Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled)
            {
                if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
                {
                    FMouseInControl = true;
                    if (Enabled)
                    {
                        Repaint();
                    }
                }
            }
        }

        [MessageMethod(Controls.CM_MOUSELEAVE)]
        public virtual void CMMouseLeave(ref TMessage Message)
        {
            base.CMMouseLeave(ref Message);
            // While the list is dropped down, the hot state is kept, so leaving the button for the
            // list does not clear its hover look.
            if (!FDroppedDn)
            {
                if (FFlat && FMouseInControl && Enabled || Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled)
                {
                    FMouseInControl = false;
                    if (Enabled)
                    {
                        Repaint();
                    }
                }
            }
        }
        protected internal override void Paint()
        {
            // A TToolBar parent dictates Flat and Transparent on every paint. Flat is written to
            // the field directly, while Transparent goes through its setter, which toggles
            // csOpaque and invalidates only on a change.
            if (Parent is TToolBar)
            {
                FFlat = ((TToolBar) Parent).Flat;
                Transparent = ((TToolBar) Parent).Transparent;
            }
            TToolBar TB;
            int ShadowXY;
            int Space;
            TRect CaptionMask ;
            TPoint Offset;
            Offset.X = 0;
            Offset.Y = 0;
            // Only a flat, transparent button in a toolbar paints a background itself: either the
            // toolbar's gradient over a rectangle the size of the whole toolbar, or the parent's
            // own erase-background.
            if (FFlat && (Parent is TToolBar) && FTransparent)
            {
                if (((TToolBar) Parent).DrawingStyle == TTBDrawingStyle.dsGradient)
                {
                    TB = (TToolBar) Parent;
                    CaptionMask = Borland.Vcl.Units.Types.Rect(0, 0, TB.Width, TB.Height);
					GraphUtil.GradientFillCanvas(Canvas, TB.GradientStartColor, TB.GradientEndColor, CaptionMask, TB.GradientDirection);
                }
                else
                {
                    Controls.PerformEraseBackground(Parent, Canvas.Handle);
                }
            }
            // Enabled is folded into the states here. Disabled forces both halves to bsDisabled;
            // after re-enabling, a disabled half returns to bsExclusive if latched, or to bsUp.
            if (!Enabled)
            {
                FLeftState = TButtonState.bsDisabled;
                FRightState = TButtonState.bsDisabled; 
            }
            else
            {
                if (FLeftState == TButtonState.bsDisabled)
                {
                    if (FLeftDown)
                    {
                        FLeftState = TButtonState.bsExclusive;
                    }
                    else
                    {
                        FLeftState = TButtonState.bsUp;
                    }
                }
                if (FRightState == TButtonState.bsDisabled)
                {
                    if (FRightDown)
                    {
                        FRightState = TButtonState.bsExclusive;
                    }
                    else
                    {
                        FRightState = TButtonState.bsUp;
                    }
                }
            }
            // Taking Font afresh drops any colour a themed pressed paint left on the canvas font.
            Canvas.Font = Font;
            if ((Parent is TToolBar) && (Parent as TToolBar).DrawingStyle == TTBDrawingStyle.dsGradient)
            {
                // The frame painter sets Offset, which then shifts the glyph and caption drawn
                // next.
                PaintLeftBtnGradient(ref Offset);
            }
            else if (Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled)
            {
                PaintLeftBtnThemed(ref Offset);
            }
            else
            {
                PaintLeftBtnNormal(ref Offset);
            }
            // Draw Glyps and Text on the Left Button
            switch (FLeftState)
            {
                // bsDown shows the frame-3 down image and bsExclusive the frame-2 clicked image.
                case TButtonState.bsUp:
                    PaintGlyphAndText(Offset, FUpImage);
                    break;
                case TButtonState.bsDisabled:
                    PaintGlyphAndText(Offset, FDisabledImage);
                    break;
                case TButtonState.bsDown:
                    PaintGlyphAndText(Offset, FDownImage);
                    break;
                case TButtonState.bsExclusive:
                    PaintGlyphAndText(Offset, FClickedImage);
                    break;
            }
            if ((Parent is TToolBar) && (Parent as TToolBar).DrawingStyle == TTBDrawingStyle.dsGradient)
            {
                PaintRightBtnGradient(ref Offset);
            }
            else if (Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled)
            {
                PaintRightBtnThemed(ref Offset);
            }
            else
            {
                PaintRightBtnNormal(ref Offset);
            }
            // Draw the Arrow onWhite or Gray appareance
            ShadowXY = Width - 9 + Offset.X;
            Space = Height / 2 - 2 + Offset.Y;
            Canvas.Pen.Color = Font.Color;
            if (!Enabled)
            {
                Canvas.Pen.Color = Borland.Vcl.Units.Graphics.clGrayText;
            }
            // draw a Gray or Shadow Arrow if Theming not enabled on non-TToolBar parents 
            if (!Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled || 
                !(Parent is TToolBar) && !Enabled)
            {
                // The arrow is drawn when themes are off, or for a disabled button outside a
                // toolbar, since && binds tighter than ||.
                GraphUtil.DrawArrow(Canvas,TScrollDirection.sdDown, Borland.Vcl.Units.Types.Point(ShadowXY, Space), 2);
            }
        }
        protected internal override void Loaded()
        {
            // Runs after streaming has set Glyph, NumGlyphs and Enabled, so the images are rebuilt
            // with the final values and both halves start as up or disabled.
            base.Loaded();
            GetBtnGlypImages();
            if (Enabled)
            {
                FLeftState = TButtonState.bsUp;
                FRightState = TButtonState.bsUp;
            }
            else
            {
                FLeftState = TButtonState.bsDisabled;
                FRightState = TButtonState.bsDisabled;
            }
        }
        protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            // Only the left mouse button on an enabled control counts. X below Width - 14 hits the
            // main area and the rest hits the strip; at width 37, X 0 to 22 is the main area and
            // 23 to 36 the strip. Pressing an unlatched half marks it bsDown, repaints and runs
            // its click hook. If the other half is latched, it is shown as bsExclusive.
            base.MouseDown(Button, Shift, X, Y);
            if ((Button == TMouseButton.mbLeft) && Enabled)
            {
                if (X < Width - 14)
                {
                    if (!FLeftDown)
                    {
                        FLeftState = TButtonState.bsDown;
                        Invalidate();
                        LeftClick();
                    }
                    if (FRightDown)
                    {
                        FRightState = TButtonState.bsExclusive;
                        Invalidate();
                    }
                }
                else
                {
                    if (!FRightDown)
                    {
                        FRightState = TButtonState.bsDown;
                        Invalidate();
                        RightClick();
                    }
                    if (FLeftDown)
                    {
                        FLeftState = TButtonState.bsExclusive;
                        Invalidate();
                    }
                }
            }
        }
        protected internal override void MouseMove(TShiftState Shift, int X, int Y)
        {
            // Acts only when Shift is exactly ssLeft, so a drag with a modifier key held changes
            // nothing. Moving over one half shows the other half as bsExclusive if that half is
            // latched; the half under the pointer keeps its state.
            base.MouseMove(Shift, X, Y);
            if ((Shift == TShiftState.ssLeft) && Enabled)
            {
                if (X < Width - 14)
                {
                    if (FRightDown)
                    {
                        FRightState = TButtonState.bsExclusive;
                        Invalidate();
                    }
                }
                else if (FLeftDown)
                {
                    FLeftState = TButtonState.bsExclusive;
                    Invalidate();
                }
            }
        }
        protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            base.MouseUp(Button, Shift, X, Y);
            // Any button release returns both halves to bsUp and repaints, unless the list is
            // dropped down, which keeps the pressed look.
            if (Enabled && !FDroppedDn)
            {
                FLeftState = TButtonState.bsUp;
                FRightState = TButtonState.bsUp;
                Invalidate();
            }
        }
        protected internal bool MouseInControl
        {
            get 
            {
                { bool Result = FMouseInControl; return Result; }
            }
        }

        public TRtDropDnButton(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
            // Defaults are a two-frame glyph, 37×22, automatic margin, spacing 4, glyph-left
            // layout, flat and transparent.
            FNumGlyphs = TNumGlyphs.ngTwo;
            FGlyph = new TBitmap();
            FUpImage = new TBitmap();
            FDisabledImage = new TBitmap();
            FClickedImage = new TBitmap();
            FDownImage = new TBitmap();
            FGlyph.Transparent = true;
            SetBounds(0, 0, 37, 22);
            // ControlStyle is replaced rather than extended and leaves out csOpaque, which matches
            // FTransparent = true without going through SetTransparent.
            ControlStyle = TControlStyle.csCaptureMouse | TControlStyle.csDoubleClicks;
            ParentFont = true;
            Color = Borland.Vcl.Units.Graphics.clBtnFace;
            FSpacing = 4;
            FMargin = -1;
            FLayout = TButtonLayout.blGlyphLeft;
            FTransparent = true;
            FFlat = true;
            // The idle hook has no owner, so Destroy frees it explicitly; its handler is attached
            // only at runtime.
            FIdle = new TApplicationEvents(null);
            if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
            {
                FIdle.OnIdle = new TIdleEvent(DoIdle);
            }
            // Refer to the TUndoStack if it exists
            if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
            {
                // At design time, the owner's components are scanned for an undo stack. Each match
                // is assigned in turn, so with several stacks the last one wins; at runtime the
                // scan is skipped.
                for (int CompInd = 0; CompInd <= Borland.Vcl.TComponentHelper.get_ComponentCount(AOwner) - 1; CompInd++)
                {
                    if (Borland.Vcl.TComponentHelper.get_Components(AOwner, CompInd) is RtUndoStack.TRtUndoStack)
                    {
                        UndoStack = (RtUndoStack.TRtUndoStack)Borland.Vcl.TComponentHelper.get_Components(AOwner, CompInd);
                    }
                }
            }
        }


        public override void Destroy()
        {
            // Disposed_ turns a second call into a no-op. FGlyph is null-checked, while the four
            // images and the idle hook are freed directly before the base destructor runs.
            if (!Disposed_)
            {
                FIdle.Free();
                if (FGlyph != null)
                {
                    FGlyph.Free();
                }
                FUpImage.Free();
                FDisabledImage.Free();
                FClickedImage.Free();
                FDownImage.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }
        [BrowsableAttribute(true)]
        public TBitmap Glyph
        {
            get
            {
                { TBitmap Result = FGlyph; return Result; }
            }
            set
            {
                SetGlyph(value);
            }
        }
        [DefaultValueAttribute((Int16)2)]
        [BrowsableAttribute(true)]
        public TNumGlyphs NumGlyphs
        {
            get
            {
                { TNumGlyphs Result = FNumGlyphs; return Result; }
            }
            set
            {
                SetNumGlyphs(value);
            } 
        }
        [DefaultValueAttribute((Int16)0)]
        [BrowsableAttribute(true)]
        public TButtonLayout Layout
        {
            get
            {
                { TButtonLayout Result = FLayout; return Result; }
            }
            set
            {
                SetLayout(value);
            }
        }
        [DefaultValueAttribute(-1)]
        [BrowsableAttribute(true)]
        public int Margin
        {
            get
            {
                { int Result = FMargin; return Result; }
            } 
            set
            {
                SetMargin(value);
            }
        }
        [DefaultValueAttribute(4)]
        [BrowsableAttribute(true)]
        public int Spacing
        {
            get
            {
                { int Result = FSpacing; return Result; }
            }
            set
            {
                SetSpacing(value);
            } 
        }
        [DefaultValueAttribute((Int16)(-1))]
        [BrowsableAttribute(true)]
        public bool Transparent
        {
            get
            {
                { bool Result = FTransparent; return Result; }
            }
            set
            {
                SetTransparent(value);
            } 
        }
        [DefaultValueAttribute((Int16)(-1))]
        [BrowsableAttribute(true)]
        public bool Flat
        {
            get
            {
                { bool Result = FFlat; return Result; }
            }
            set
            {
                SetFlat(value);
            } 
        }
        [BrowsableAttribute(true)]
        public RtUndoStack.TRtUndoStack UndoStack
        {
            get
            {
                { RtUndoStack.TRtUndoStack Result = FUndoStack; return Result; }
            } 
            set
            {
                // The setter only stores the reference; nothing is repainted or rebuilt.
                FUndoStack =value;
            }
        }
        /// <summary>
        /// Caption, ParentFont, ParentShowHint, ShowHint and Visible are redeclared with new; each
        /// accessor and stored check passes straight through to the base member.
        /// </summary>
        [return: TCaption()]
        [SpecialName]
        public new string get_Caption()
        {
            { string Result = base.Caption; return Result; }
        }
        [SpecialName]
        public new void set_Caption([In] [TCaption()] string Value)
        {
            base.Caption = Value;
        }
        public new bool stored_Caption()
        {
            { bool Result = base.stored_Caption(); return Result; }
        }
        [DefaultValueAttribute((Int16)(-1))]
        [BrowsableAttribute(true)]
        public new bool ParentFont
        {
            get
            {
                { bool Result = base.ParentFont; return Result; }
            }
            set
            {
                base.ParentFont = value;
            }
        }
        [DefaultValueAttribute((Int16)(-1))]
        [BrowsableAttribute(true)]
        public new bool ParentShowHint
        {
            get
            {
                { bool Result = base.ParentShowHint; return Result; }
            }
            set
            {
                base.ParentShowHint = value;
            }
        }
        [SpecialName]
        public new bool get_ShowHint()
        {
            { bool Result = base.ShowHint; return Result; }
        }
        [SpecialName]
        public new void set_ShowHint(bool Value)
        {
            base.ShowHint = Value;
        }
        public new bool stored_ShowHint()
        {
            { bool Result = base.stored_ShowHint(); return Result; }
        }
        [SpecialName]
        public new bool get_Visible()
        {
            { bool Result = base.Visible; return Result; }
        }
        [SpecialName]
        public new void set_Visible(bool Value)
        {
            base.Visible = Value;
        }
        public new bool stored_Visible()
        {
            { bool Result = base.stored_Visible(); return Result; }
        }
        static TRtDropDnButton()
        {
            // Makes sure the type initializer of RtUndoButtons.Units.RtUndoButtons has run before
            // this type is used, since its static members (RtUndoListFrm, DownStyles, FillStyles)
            // are read by the code above.
            RuntimeHelpers.RunClassConstructor(typeof(RtUndoButtons.Units.RtUndoButtons).TypeHandle);
        }
        /// <summary>
        /// Thin wrapper over the Windows DrawText, used for every caption draw in
        /// PaintGlyphAndText; TextRect is passed by ref as DrawText takes it.
        /// </summary>
        private static void DrawCaptionText([HDC] uint DC, [In] string Text, int TextLen, ref TRect TextRect, uint TextFlags)
        {
            Borland.Vcl.Units.Windows.DrawText(DC, Text, TextLen, ref TextRect, TextFlags);
        }
    }
}
