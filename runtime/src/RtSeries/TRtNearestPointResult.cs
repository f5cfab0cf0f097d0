/*
 * Plain value type bundling a found flag, a float distance, an int index, X and Y doubles and a
 * PointF; it has no behaviour.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Borland.Vcl;

using Borland.Delphi;
using Borland.Delphi.Sequences;
using Borland.Delphi.Runtime;

namespace RtSeries
{
    [Borland.Delphi.TUnitNameAttribute("RtSeries")]
    public struct TRtNearestPointResult
    {
        public bool Found;
        public float Distance;
        public int Index;
        public double X;
        public double Y;
        public System.Drawing.PointF ThePoint;

    }
}
