/*
 * Static helpers for the graph panel, each taking a frame record and the graph instance
 * explicitly. One narrows the Graphics clip from the client area to the drawing area on the sides
 * where clipped axes hide part of their value range. Another paints a graph and its visible
 * movable and rich-label child controls into a metafile Graphics. The last lowers a
 * caller-supplied minimum to the smallest Left of any left-positioned axis.
 */
using System.Drawing;
using Borland.Delphi;
using System;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using Borland.Vcl;
using RtAxis;
using RtMarkers;
using RtRichLabel;
namespace RtGraph2D
{
	// Unit RtGraph2D
	#region RtGraph2D
	public partial class TRtGraph2D : Borland.Vcl.TCustomPanel
	{
		/// <summary>
		/// Each clipped axis whose Start exceeds ValuesStart or whose Stop falls below ValuesStop
		/// pulls the matching edge in to the drawing area. Twisting swaps which edge Start and Stop
		/// pull. Sides that no axis pulls stay at the client edge.
		/// </summary>
		private static void ClipToAxes([In] ref GraphicsObject frame, [In] TRtGraph2D Self)
		{
			TRtAxis axis;
			int last, index;
			float left, top, right, bottom;
			left = (float)(double)(Self.ClientRect.Left);
			top = (float)(double)(Self.ClientRect.Top);
			right = (float)(double)(Self.ClientRect.Right);
			bottom = (float)(double)(Self.ClientRect.Bottom);
			last = Self.FAxes.Count - 1;
			index = 0;
			if (last >= index)
				do {
					axis = Self.FAxes[index] as TRtAxis;
					if (axis.IsClipped)
					{
						// A twisted horizontal axis maps Start to the right edge, and a twisted
						// vertical axis maps Start to the top edge.
						if (axis.Twisted)
						{
							if (axis.Horizontal)
							{
								if (axis.Start > axis.ValuesStart)
									right = (float)(double)(Self.FDrawingArea.X + Self.FDrawingArea.Width);
								if (axis.Stop < axis.ValuesStop)
									left = (float)(double)(Self.FDrawingArea.X);
							}
							else
							{
								if (axis.Start > axis.ValuesStart)
									top = (float)(double)(Self.FDrawingArea.Y);
								if (axis.Stop < axis.ValuesStop)
									bottom = (float)(double)(Self.FDrawingArea.Y + Self.FDrawingArea.Height);
							}
						}
						else
							if (axis.Horizontal)
						{
							if (axis.Start > axis.ValuesStart)
								left = (float)(double)(Self.FDrawingArea.X);
							if (axis.Stop < axis.ValuesStop)
								right = (float)(double)(Self.FDrawingArea.X + Self.FDrawingArea.Width);
						}
						else
						{
							if (axis.Start > axis.ValuesStart)
								bottom = (float)(double)(Self.FDrawingArea.Y + Self.FDrawingArea.Height);
							if (axis.Stop < axis.ValuesStop)
								top = (float)(double)(Self.FDrawingArea.Y);
						}
					}
				} while (++index != last + 1);
			// Intersect keeps any clip already set on the Graphics.
			frame.Gr.SetClip(System.Drawing.RectangleF.FromLTRB(left, top, right, bottom), System.Drawing.Drawing2D.CombineMode.Intersect);
		}
		private static void PaintToMetafile([In] ref MetaGraphicsHolder frame, [In] TRtGraph2D Self, TRtGraph2D AGraph)
		{
			System.Drawing.Drawing2D.Matrix savedTransform;
			int index, last;
			// Both flags are set only while painting and are cleared at the end.
			AGraph.FDoingImage = true;
			AGraph.FDoingMetafile = Self.FDoingMetafile;
			AGraph.PaintGr(frame.dMeta);
			// The clone is taken after the graph itself is painted and serves as the base for
			// every child.
			savedTransform = frame.dMeta.Transform.Clone();
			last = AGraph.ControlCount - 1;
			index = 0;
			if (last >= index)
				do {
					// Resetting the transform first keeps the offsets from stacking, so each child
					// is shifted only by its own Left and Top.
					frame.dMeta.Transform = savedTransform;
					frame.dMeta.TranslateTransform((float)(double)(AGraph.get_Controls(index).Left), (float)(double)(AGraph.get_Controls(index).Top));
					if (AGraph.get_Controls(index) is TRtMovable)
					{
						TRtMovable movable = (TRtMovable)(object)AGraph.get_Controls(index);
						if (movable.Visible)
							movable.PaintGr(frame.dMeta);
					}
					else
						if (AGraph.get_Controls(index) is TRtRichLabel)
					{
						TRtRichLabel label = (TRtRichLabel)(object)AGraph.get_Controls(index);
						if (label.Visible)
							label.PaintGr(frame.dMeta);
					}
				} while (++index != last + 1);
			// The saved transform is restored before the clone is disposed.
			frame.dMeta.Transform = savedTransform;
			((System.IDisposable)(object)savedTransform).Dispose();
			AGraph.FDoingImage = false;
			AGraph.FDoingMetafile = false;
		}
		/// <summary>
		/// frame.Result must be preset and is unchanged when no axis is on the left. For example,
		/// Result 30 with left axes at 40 and 12 gives 12.
		/// </summary>
		private static void FindLeftmostAxis([In] ref ResultHolder frame, TRtGraph2D AGraph)
		{
			int first = 0;
			TRtAxis axis;
			int last = AGraph.FAxes.Count - 1;
			int index = first;
			if (last >= index)
			{
				// last becomes an exclusive bound, so the loop ends after the final axis.
				last++;
				do
				{
					axis = AGraph.FAxes[index] as TRtAxis;
					if (axis.Position == TRtAxisPosition.Left)
					{
						if (axis.Left < frame.Result)
							frame.Result = axis.Left;
					}
					index++;
				} while (index != last);
			}
		}
	}
	#endregion
}
