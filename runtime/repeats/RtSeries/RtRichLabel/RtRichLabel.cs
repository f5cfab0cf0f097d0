/*
 * Declares byte-backed enums for rich label text; draw effects are bit flags that combine (Shadow
 * | Raised = 9), unlike rendering hints and alignments.
 */
using System;

 using RtDrawing;
namespace RtRichLabel
{
[Flags]
[Serializable]
public enum TRtCharDrawEffects: byte { Shadow = 1, Outline = 2, Lowered = 4, Raised = 8 }

public enum TRtTextRenderingHint: byte { SystemDefault, SingleBitPerPixelGridFit, SingleBitPerPixel, AntiAliasGridFit, AntiAlias, ClearTypeGridFit }
public enum TRtContentAlignment: byte { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
}
