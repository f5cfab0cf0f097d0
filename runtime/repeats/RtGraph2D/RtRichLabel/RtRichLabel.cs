/*
 * Holds rich-label rendering types: a per-run drawing state record, character draw effects as
 * single values and as a combinable flag set, content alignments and text rendering hints.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using System.Drawing;

namespace RtRichLabel {
  [StructLayout(LayoutKind.Auto)]
  internal struct TextRunState {
    public Brush dBrush;
    public RectangleF dRect;
    public string SourceText;
    public string dThisS;
    public int LineIdx;
    public float PenY;
    public float PenX;
    public int dAttrPos;
    public int dRetPos;
    public string TextPart;
    public Graphics Gr;
    public float dLineInc;
    public float dSubInc;
    public float dSubSuper;
    public float dSuperInc;
    public int dBracket;
    public string dCol;
    public string FontName;
  }
  public enum TRtCharDrawEffect : byte {
    Shadow = 0,
    Outline = 1,
    Lowered = 2,
    Raised = 3
  }
  /// <summary>
  /// Each flag is 1 shifted left by the matching TRtCharDrawEffect value, so Shadow (0) maps to 1
  /// and Raised (3) to 8, and Shadow plus Lowered stores 5.
  /// </summary>
  [Serializable]
  [Flags]
  [TSetElementType((typeof(TRtCharDrawEffect)))]
  public enum TRtCharDrawEffects : byte {
    Shadow = 1,
    Outline = 2,
    Lowered = 4,
    Raised = 8
  }
  public enum TRtContentAlignment : byte {
    TopLeft = 0,
    TopCenter = 1,
    TopRight = 2,
    MiddleLeft = 3,
    MiddleCenter = 4,
    MiddleRight = 5,
    BottomLeft = 6,
    BottomCenter = 7,
    BottomRight = 8
  }
  /// <summary>
  /// Names and values 0 to 5 match System.Drawing.Text.TextRenderingHint.
  /// </summary>
  public enum TRtTextRenderingHint : byte {
    SystemDefault = 0,
    SingleBitPerPixelGridFit = 1,
    SingleBitPerPixel = 2,
    AntiAliasGridFit = 3,
    AntiAlias = 4,
    ClearTypeGridFit = 5
  }
}
