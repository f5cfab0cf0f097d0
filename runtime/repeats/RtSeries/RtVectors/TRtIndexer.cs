/*
 * Presents the positions of another vector as values: with a reference vector of n items, item i
 * reads as i, so the values run 0, 1, …, n-1. Count, the index bounds and IsChanged all come from
 * the reference vector, and with none set the indexer behaves as empty. Minimum, maximum and sum
 * are worked out in closed form instead of by scanning, and the outlier variants return the same
 * results. Values cannot be written.
 */
using System;
using System.ComponentModel ;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
using RtVectors.Units;

namespace RtVectors {
	[TUnitNameAttribute("RtVectors")]
	public partial class TRtIndexer: TRtCustomDoubleVector {
		/// <summary>
		/// Always 0, even when empty. Like GetMaximum, it records Count in FLastCount.
		/// </summary>
		internal override Double  GetMinimum() {
			Double  hGetMinimum_Result;
			hGetMinimum_Result = 0;
			FLastCount = Count;
			return hGetMinimum_Result;
			}

		internal override Double  GetMaximum() {
			Double  hGetMaximum_Result;
			// With n items the largest value is n-1. For n = 0 that gives -1, which is clamped to
			// 0, so an empty indexer reports the range 0..0.
			hGetMaximum_Result = GetCount() - 1;
			if (hGetMaximum_Result < 0)
				hGetMaximum_Result = 0;
			FLastCount = Count;
			return hGetMaximum_Result;
			}

		internal override Double  GetMinimumIncludingOutliers() {
			Double  hGetMinimumIncludingOutliers_Result;
			hGetMinimumIncludingOutliers_Result = GetMinimum();
			return hGetMinimumIncludingOutliers_Result;
			}

		internal override Double  GetMaximumIncludingOutliers() {
			Double  hGetMaximumIncludingOutliers_Result;
			hGetMaximumIncludingOutliers_Result = GetMaximum();
			return hGetMaximumIncludingOutliers_Result;
			}

		/// <summary>
		/// Returns -1 when there is no item, either because no reference vector is set or because
		/// it is empty.
		/// </summary>
		internal override Int32  GetMinimumIdx() {
			Int32  hGetMinimumIdx_Result;
			if (FRefVector != null && FRefVector.Count > 0)
				hGetMinimumIdx_Result = 0;
			else
				hGetMinimumIdx_Result = -1;
			return hGetMinimumIdx_Result;
			}

		internal override Int32  GetMaximumIdx() {
			Int32  hGetMaximumIdx_Result;
			if (FRefVector != null && FRefVector.Count > 0)
				hGetMaximumIdx_Result = FRefVector.Count - 1;
			else
				hGetMaximumIdx_Result = -1;
			return hGetMaximumIdx_Result;
			}

		internal override Int32  GetMinimumIdxIncludingOutliers() {
			Int32  hGetMinimumIdxIncludingOutliers_Result;
			hGetMinimumIdxIncludingOutliers_Result = GetMinimumIdx();
			return hGetMinimumIdxIncludingOutliers_Result;
			}

		internal override Int32  GetMaximumIdxIncludingOutliers() {
			Int32  hGetMaximumIdxIncludingOutliers_Result;
			hGetMaximumIdxIncludingOutliers_Result = GetMaximumIdx();
			return hGetMaximumIdxIncludingOutliers_Result;
			}

		/// <summary>
		/// Values equal their indexes, so they always ascend.
		/// </summary>
		internal override bool  GetOnlyAscending() {
			bool  hGetOnlyAscending_Result;
			hGetOnlyAscending_Result = true;
			return hGetOnlyAscending_Result;
			}

		/// <summary>
		/// Closed form for 0+1+…+(n-1). For n = 4 it gives 1.5 * 4 = 6, and for n = 5 it gives 2 *
		/// 5 = 10; dividing by 2.0 keeps the odd case exact. For n = 0 or 1 it gives 0.
		/// </summary>
		internal override Double  GetSum() {
			Int32 hGetSum_i;
			hGetSum_i = GetCount();
			return (hGetSum_i - 1) / 2.0 * hGetSum_i;
			}

		internal override Double  GetSumIncludingOutliers() {
			Double  hGetSumIncludingOutliers_Result;
			hGetSumIncludingOutliers_Result = GetSum();
			return hGetSumIncludingOutliers_Result;
			}

		internal override Int32  GetCount() {
			Int32  hGetCount_Result;
			if (FRefVector != null)
				hGetCount_Result = FRefVector.Count;
			else
				hGetCount_Result = 0;
			return hGetCount_Result;
			}

		/// <summary> changed ? </summary>
		public override bool  IsChanged() {
			bool  Result;
			if (FRefVector != null)
				Result = FRefVector.IsChanged();
			else
				Result = false;
			return Result;
			}

		/// <summary>
		/// i is returned without a range check, so GetValue(7) gives 7 even when there are three
		/// items. With no reference vector, every i gives 0.
		/// </summary>
		public override Double  GetValue(Int32  i) {
			Double  hGetValue_Result;
			if (FRefVector != null)
				hGetValue_Result = i;
			else
				hGetValue_Result = 0;
			return hGetValue_Result;
			}

		/// <summary>
		/// Always throws EExternal, because an indexer's values follow from positions.
		/// </summary>
		public override void  SetValue(Int32  i, Double  n) {
			throw new EExternal(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sSetIndexerValueNotSupported"));
			}

		[System.Runtime.CompilerServices.IndexerName("Items")]
		[Browsable(false)]
		public Double  this[Int32 i] {
			get {
				Double  Result = base[i];
				return Result;
				}
			set {
				base[i] = value;
				}
			}

		[Browsable(false)]
		public  TRtCustomDoubleVector  RefVector {
			// Write-only. Replacing the reference changes Count, the bounds and IsChanged at once.
			set {
				FRefVector = value;
				}
			}
		static TRtIndexer() {
			RuntimeHelpers.RunClassConstructor(typeof(RtVectors.Units.RtVectors).TypeHandle);
			}

		public TRtIndexer(Component  AOwner): base(AOwner) {
			}
		[System.CLSCompliant(false)][System.Runtime.InteropServices.ComVisible(false)]public partial class aw : TRtCustomDoubleVector.ax {
			/// <summary>
			/// Records TRtIndexer as the instance type, with TRtCustomDoubleVector.ax.jx as its
			/// parent.
			/// </summary>
			public aw() {
				this.FInstanceTypeHandle = typeof(TRtIndexer).TypeHandle;
				this.FClassParent = TRtCustomDoubleVector.ax.jx;
			}
			static aw() {
				jw = new TRtIndexer.aw();
				RuntimeHelpers.RunClassConstructor(typeof(TRtIndexer).TypeHandle);
					}
			/// <summary>
			/// Creates a TRtIndexer owned by AOwner.
			/// </summary>
			public override Object __n44d8890f883820620ec58307(Component  AOwner) {
				Object  Result = new TRtIndexer(AOwner);
				return Result;
				}
		}
	}
}
