/*
 * Holds the drawing-side types of RtRichLabel. A struct groups the graphics object, brush, target
 * rectangle, text, cursor position and line and sub- or superscript offsets that a draw routine
 * passes around. Byte-sized enums cover character effects, their flag-set form, content alignment
 * and text rendering hints.
 */
namespace RtRichLabel
{
    using System;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;

    /// <summary>
    /// LayoutKind.Auto lets the runtime reorder these fields, so the struct cannot be passed to
    /// native code that expects a fixed field layout.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct DrawState
    {
        public global::System.Drawing.Brush dBrush;
        public global::System.Drawing.RectangleF dRect;
        public string SourceText;
        public string dThisS;
        public int LineIdx;
        public float CursorY;
        public float CursorX;
        public int dAttrPos;
        public int dRetPos;
        public string Token;
        public global::System.Drawing.Graphics Graphics;
        public float dLineInc;
        public float dSubInc;
        public float dSubSuper;
        public float dSuperInc;
        public int dBracket;
        public string dCol;
        public string FontName;
    }

    [TUnitName("RtRichLabel")]
    public enum TRtCharDrawEffect : byte
    {
        Shadow = 0,
        Outline = 1,
        Lowered = 2,
        Raised = 3
    }

    /// <summary>
    /// Flag form of TRtCharDrawEffect: each value is 1 shifted left by the matching ordinal. For
    /// example, Lowered has ordinal 2 and flag 4, so Shadow together with Raised is 1 | 8 = 9.
    /// </summary>
    [FlagsAttribute, TUnitName("RtRichLabel"), TSetElementType(typeof(TRtCharDrawEffect)), Serializable]
    public enum TRtCharDrawEffects : byte
    {
        Shadow = 1,
        Outline = 2,
        Lowered = 4,
        Raised = 8
    }

    /// <summary>
    /// Values run row by row as value = row * 3 + column, with rows top, middle, bottom and columns
    /// left, center, right. For example, MiddleRight is 1 * 3 + 2 = 5.
    /// </summary>
    [TUnitName("RtRichLabel")]
    public enum TRtContentAlignment : byte
    {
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

    [TUnitName("RtRichLabel")]
    public enum TRtTextRenderingHint : byte
    {
        SystemDefault = 0,
        SingleBitPerPixelGridFit = 1,
        SingleBitPerPixel = 2,
        AntiAliasGridFit = 3,
        AntiAlias = 4,
        ClearTypeGridFit = 5
    }
}
