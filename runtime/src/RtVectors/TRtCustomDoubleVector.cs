/*
 * Keeps a growable array of doubles and lazily caches its minimum, maximum, their indices, the sum
 * and whether the values strictly ascend, both with and without a set of indices marked as
 * outliers. Appends that stay inside the cached range leave the cache in place, and the statistic
 * getters then scan only the values added since the last scan. Overwrites, deletions, inserts and
 * outlier changes that could invalidate the cache reset it, so the next getter rescans from index
 * zero. Linked series in a list are told about changes by zeroing their LastCount, and those whose
 * YData is this vector are also told about inserts, deletions and clears. The remaining members
 * forward component, persistence and class-reference calls to the Borland helpers, and a nested
 * enumerator walks the values by index.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using RtLocalize.Units;
using Borland.Vcl.Units;
using RtSeries;



namespace RtVectors {
	[Borland.Delphi.TUnitNameAttribute("RtVectors")]
	public partial class TRtCustomDoubleVector : System.ComponentModel.Component, System.IDisposable, Borland.Vcl.ITComponent, Borland.Vcl.IPersistent {

		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class RtCustomDoubleVectorClass : Borland.Delphi.__na21253d601aa31a4612b438b {
			/// <summary>
			/// Single shared class-reference object for the vector type, created once by the static
			/// constructor below.
			/// </summary>
			public static RtCustomDoubleVectorClass Instance2;
			static RtCustomDoubleVectorClass() {
				Instance2 = new RtCustomDoubleVectorClass();
				// Forcing the vector's static constructor here means the RtVectors unit is
				// initialized before the class reference is used, since that constructor in turn
				// runs the unit's class constructor.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtCustomDoubleVector).TypeHandle);
			}
			public RtCustomDoubleVectorClass()  {
				FInstanceTypeHandle = typeof(TRtCustomDoubleVector).TypeHandle;
			}
			/// <summary>
			/// Builds a new vector owned by AOwner; the initial assignment of this is always
			/// replaced before returning.
			/// </summary>
			public virtual object CreateInstance(System.ComponentModel.Component AOwner) {
				object __result = this;
				__result = new TRtCustomDoubleVector(AOwner);
				return __result;
			}
			new protected internal virtual void UpdateRegistry(bool Register, [In] System.String ClassID, [In] System.String ProgID) {
				Borland.Vcl.TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}
		}
		
		/// <summary>
		/// Backing storage whose length equals FCapacity; only the first FCount slots hold values.
		/// Slots past FCount may still hold data left by Delete or Clear, which do not zero the
		/// array.
		/// </summary>
		internal double[] FArray;
		internal int FCount;
		internal int FCapacity;
		/// <summary>
		/// Step by which CheckCount grows the capacity; SetIncrement keeps it at 128 or more.
		/// </summary>
		internal int FIncrement;
		/// <summary>
		/// Number of leading values already folded into the cached statistics below. Getters scan
		/// from here up to FCount, and ResetRanges sets it to zero to force a full rescan.
		/// </summary>
		internal int FLastCount;
		/// <summary>
		/// Series linked to this vector; every entry is cast to TRtSeries when used, so only such
		/// objects may be put in the list.
		/// </summary>
		internal Borland.Vcl.TList FRelatedSeries;
		/// <summary>
		/// Indices marked as outliers, in the order they were added. AddOutlier keeps at most one
		/// entry per index, which RemoveOutlier relies on when it stops at the first match.
		/// </summary>
		internal TRtIntegerVector FOutliers;
		/// <summary>
		/// Kept equal to whether FOutliers has entries, so lookups and the scan can skip the list
		/// when it is empty.
		/// </summary>
		internal bool FAnyOutliers;
		/// <summary>
		/// True while every scanned non-outlier value is strictly greater than the one before it;
		/// equal neighbours such as 2, 2 clear it.
		/// </summary>
		internal bool FOnlyAscending;
		/// <summary>
		/// FMinimum, FMaximum and FSum cover non-outlier values only; the IncludingOutliers fields
		/// cover every scanned value.
		/// </summary>
		internal double FMinimum;
		internal double FMaximum;
		/// <summary>
		/// Sentinels: any finite value is below MaxDouble and above its negation, so the first
		/// scanned value replaces both.
		/// </summary>
		internal double FMinimumIncludingOutliers = Borland.Vcl.Units.Math.MaxDouble;
		internal double FMaximumIncludingOutliers = -Borland.Vcl.Units.Math.MaxDouble;
		internal double FSum;
		internal double FSumIncludingOutliers;
		/// <summary>
		/// An index of -1 means no value has been scanned since the last reset.
		/// </summary>
		internal int FMinimumIdx = -1;
		internal int FMaximumIdx = -1;
		internal int FMinimumIncludingOutliersIdx = -1;
		internal int FMaximumIncludingOutliersIdx = -1;
		/// <summary>
		/// Set by the first Dispose so that later calls do nothing.
		/// </summary>
		internal bool Disposed_;

		/// <summary>
		/// Makes sure the RtVectors unit's class constructor has run before this type is used.
		/// </summary>
		static TRtCustomDoubleVector() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtVectors.Units.RtVectors).TypeHandle);
		}
		/// <summary>
		/// Always returns a new array of NewLength zeroed slots (zero length when NewLength is
		/// negative) and copies as many leading values from Source as fit. Example: a 128-slot
		/// source resized to 256 keeps its 128 values followed by 128 zeros; resized to 50 it keeps
		/// the first 50.
		/// </summary>
		private static double[] ResizeArray(double[] Source, int NewLength) {
			double[] __result = new double[(NewLength < 0) ? 0 : NewLength];
			if ((NewLength > 0) && (Source != null))
			{
				System.Array.Copy(Source, __result, System.Math.Min(Source.Length, NewLength));
			}
			return __result;
		}
		/// <summary>
		/// Guards the running sums: a NaN or infinite result, such as from adding two values near
		/// MaxDouble, raises OverflowException instead of being stored.
		/// </summary>
		private static double CheckFinite(double Value) {
			if (double.IsNaN(Value) || double.IsInfinity(Value))
			{
				throw new System.OverflowException();
			}
			return Value;
		}
		/// <summary>
		/// Virtual so a descendant can report its own count; the Count property, GetValue and the
		/// end of CheckMinMax all read through it.
		/// </summary>
		internal virtual int GetCount() {
			int __result = 0;
			__result = FCount;
			return __result;
		}
		/// <summary>
		/// Makes room for NewCount values and raises FCount to NewCount when that is larger; it
		/// never lowers the count. Capacity grows in whole steps of FIncrement. Example: capacity
		/// 128, increment 128 and NewCount 300 give 256 then 384, and the values are copied into a
		/// 384-slot array.
		/// </summary>
		internal void CheckCount(int NewCount) {
		
			if (NewCount >= FCapacity){
				while (FCapacity < NewCount)
				{
					FCapacity = (FCapacity + FIncrement);
				}
				this.FArray = ResizeArray(FArray, FCapacity);
			}
			if (NewCount >= FCount){
				FCount = NewCount;
			}
		}
		/// <summary>
		/// Reallocates only when the new capacity still holds every current value and differs from
		/// the old one. Example: with 200 values, setting 150 is ignored, while setting 256 resizes
		/// the array to 256 slots, shrinking it if the capacity had been 384.
		/// </summary>
		internal void SetCapacity(int Value) {
			if (((Value > FCount)) && ((Value != FCapacity))){
				this.FArray = ResizeArray(FArray, Value);
				FCapacity = Value;
			}
		}
		/// <summary>
		/// Values under 128 are ignored without error, so the step never drops below the starting
		/// increment.
		/// </summary>
		internal void SetIncrement(int Value) {
			if (Value >= 128){
				FIncrement = Value;
			}
		}
		/// <summary>
		/// Touches the outlier list only when the flag actually changes, so repeated calls with the
		/// same value do nothing.
		/// </summary>
		internal void SetOutlier(int i, bool Value) {
			if (IsOutlier(i))
			{
				if (!Value)
				{
					RemoveOutlier(i);
				}
			}
			else if (Value)
			{
				AddOutlier(i);
			}
		}
		/// <summary>
		/// Folds the values from FLastCount to FCount-1 into the cached statistics without
		/// revisiting earlier ones. This is valid only while nothing already scanned has changed,
		/// which is why callers that change scanned data reset FLastCount first through
		/// ResetRanges.
		/// </summary>
		internal virtual void CheckMinMax() {
		
			// With outliers present, the IncludingOutliers statistics are kept over every value
			// while the plain ones skip outlier indices.
			if (FAnyOutliers){
				// i holds the index of the previous non-outlier seen in this pass, so the
				// ascending test compares across skipped outliers. It starts at -1 on each call,
				// so the first non-outlier of a pass is not compared with anything.
				int i = -1;
				int a = FLastCount; int b = (FCount - 1);
				if (b >= a) { b = b + 1; do {
					if (FArray[a] < FMinimumIncludingOutliers)
					{
						FMinimumIncludingOutliers = FArray[a];
						FMinimumIncludingOutliersIdx = a;
					}
				
					if (FArray[a] > FMaximumIncludingOutliers)
					{
						FMaximumIncludingOutliers = FArray[a];
						FMaximumIncludingOutliersIdx = a;
					}
				
					FSumIncludingOutliers = CheckFinite(FSumIncludingOutliers + FArray[a]);
				
					if (!IsOutlier(a))
					{
						if (FArray[a] < FMinimum)
						{
							FMinimum = FArray[a];
							FMinimumIdx = a;
						}
					
						if (FArray[a] > FMaximum)
						{
							FMaximum = FArray[a];
							FMaximumIdx = a;
						}
					
						if (i >= 0)
						{
							FOnlyAscending = ((FOnlyAscending) && (FArray[a] > FArray[i]));
						}
					
						i = a;
						FSum = CheckFinite(FSum + FArray[a]);
					
					}
				
					} while (++a != b); }
			}
			else {
				// Without outliers both sets of statistics are identical, so the loop updates the
				// plain ones, sets the IncludingOutliers indices alongside, and copies the values
				// over after the loop.
				int a = FLastCount; int b = (FCount - 1);
				if (b >= a) { b = b + 1; do {
					if (FArray[a] < FMinimum)
					{
						FMinimum = FArray[a];
						FMinimumIdx = a;
						FMinimumIncludingOutliersIdx = a;
					}
				
					if (FArray[a] > FMaximum)
					{
						FMaximum = FArray[a];
						FMaximumIdx = a;
						FMaximumIncludingOutliersIdx = a;
					}
				
					// Compares with the immediately preceding value, which may come from an
					// earlier pass. Example: values 1, 3, 3 leave the flag true after 3 and false
					// after the second 3.
					if (a > 0)
					{
						FOnlyAscending = ((FOnlyAscending) && (FArray[a] > FArray[(a - 1)]));
					}
				
					FSum = CheckFinite(FSum + FArray[a]);
				
					} while (++a != b); }
			
				FMaximumIncludingOutliers = FMaximum;
				FMinimumIncludingOutliers = FMinimum;
				FSumIncludingOutliers = FSum;
			}
			// Marks every value up to the current count as scanned, so getters skip the scan until
			// the count grows or a reset occurs.
			FLastCount = Count;
		}
		/// <summary>
		/// Each statistic getter first catches up on values added since the last scan, so reading
		/// any one of them updates all the cached fields together. With no values the minimum and
		/// maximum getters return the MaxDouble sentinels, the indices are -1 and the sums are 0.
		/// </summary>
		internal virtual double GetMinimum() {
			double __result = 0;
			if (FLastCount < FCount)
			{
				CheckMinMax();
			}
		
			__result = FMinimum;
			return __result;
		}
		internal virtual double GetMaximum() {
			double __result = 0;
			if (FLastCount < FCount)
			{
				CheckMinMax();
			}
		
			__result = FMaximum;
			return __result;
		}
		internal virtual double GetMinimumIncludingOutliers() {
			double __result = 0;
			if (FLastCount < FCount)
			{
				CheckMinMax();
			}
		
			__result = FMinimumIncludingOutliers;
			return __result;
		}
		internal virtual double GetMaximumIncludingOutliers() {
			double __result = 0;
			if (FLastCount < FCount)
			{
				CheckMinMax();
			}
		
			__result = FMaximumIncludingOutliers;
			return __result;
		}
		internal virtual int GetMinimumIdx() {
			int __result = 0;
			if (FLastCount < FCount)
			{
				CheckMinMax();
			}
		
			__result = FMinimumIdx;
			return __result;
		}
		internal virtual int GetMaximumIdx() {
			int __result = 0;
			if (FLastCount < FCount)
			{
				CheckMinMax();
			}
		
			__result = FMaximumIdx;
			return __result;
		}
		internal virtual int GetMinimumIdxIncludingOutliers() {
			int __result = 0;
			if (FLastCount < FCount)
			{
				CheckMinMax();
			}
		
			__result = FMinimumIncludingOutliersIdx;
			return __result;
		}
		internal virtual int GetMaximumIdxIncludingOutliers() {
			int __result = 0;
			if (FLastCount < FCount)
			{
				CheckMinMax();
			}
		
			__result = FMaximumIncludingOutliersIdx;
			return __result;
		}
		/// <summary>
		/// An empty vector or one with a single value reports true, since no pair of values has
		/// been compared.
		/// </summary>
		internal virtual bool GetOnlyAscending() {
			bool __result = false;
			if (FLastCount < FCount)
			{
				CheckMinMax();
			}
		
			__result = FOnlyAscending;
			return __result;
		}
		internal virtual double GetSum() {
			double __result = 0;
			if (FLastCount < FCount)
			{
				CheckMinMax();
			}
		
			__result = FSum;
			return __result;
		}
		internal virtual double GetSumIncludingOutliers() {
			double __result = 0;
			if (FLastCount < FCount)
			{
				CheckMinMax();
			}
		
			__result = FSumIncludingOutliers;
			return __result;
		}
		/// <summary>
		/// Zeroes LastCount on every linked series, whatever its role; Insert, Delete and Clear
		/// additionally single out series whose YData is this vector.
		/// </summary>
		internal void ResetRelatedSeries() {
		
			if (FRelatedSeries != null){
				int a = 0; int b = (FRelatedSeries.Count - 1);
				if (b >= a) { b = b + 1; do {
					((TRtSeries)FRelatedSeries[a]).LastCount = 0;
					} while (++a != b); }
			}
		}
		/// <summary>
		/// Returns every cached statistic to its empty state and sets FLastCount to zero, so the
		/// next getter rescans all FCount values. The values themselves and the outlier list are
		/// kept.
		/// </summary>
		internal void ResetRanges() {
			FLastCount = 0;
			FOnlyAscending = true;
			FMinimum = Borland.Vcl.Units.Math.MaxDouble;
			checked {FMaximum = -Borland.Vcl.Units.Math.MaxDouble;}
			FMinimumIncludingOutliers = Borland.Vcl.Units.Math.MaxDouble;
			checked {FMaximumIncludingOutliers = -Borland.Vcl.Units.Math.MaxDouble;}
			FMinimumIdx = -1;
			FMaximumIdx = -1;
			FMinimumIncludingOutliersIdx = -1;
			FMaximumIncludingOutliersIdx = -1;
			FSum = 0;
			FSumIncludingOutliers = 0;
		}
		/// <summary>
		/// Used whenever a change cannot be folded in incrementally: the cache is rebuilt on the
		/// next read and linked series are reset.
		/// </summary>
		internal void OutOfRange() {
			ResetRanges();
			ResetRelatedSeries();
		}
		/// <summary>
		/// An index at or beyond Count raises ERangeError with the localized out-of-range message
		/// formatted with i.
		/// </summary>
		protected internal virtual double GetValue(int i) {
			double __result = 0;
			if (i < Count)
			{
				__result = FArray[i];
			}
			else
			{
				throw Borland.Vcl.ExceptionHelper.CreateFmt(Borland.Delphi.ERangeError.RangeErrorClass.Instance2, Borland.Delphi.Units.System.LoadResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sVectorIdxOutOfRange"), new System.Object [] { i });
			}
			return __result;
		}
		/// <summary>
		/// Writes n at index i, growing the vector first when i is at or past the end, so writing
		/// index 10 of a 3-value vector makes the count 11. Slots 3 to 9 then keep whatever the
		/// array held, which is zero in freshly allocated space.
		/// </summary>
		protected internal virtual void SetValue(int i, double n) {
			CheckCount(i + 1);
			// After CheckCount, FCount is at least i+1, so this test passes on every write and
			// linked series are reset each time.
			if (i <= FCount)
			{
				ResetRelatedSeries();
			}
			// Overwriting a value at an already scanned index changes the sum and may shrink the
			// range, which an incremental scan cannot undo. Because of this the full statistics
			// are reset.
			if (FLastCount > i)
			{
				OutOfRange();
			}
			else if ((((n > FMaximum)) || ((n < FMinimum))))
			{
				// A new value outside the cached plain range also forces a rebuild. With an empty
				// cache the sentinels make any value above -MaxDouble count as outside, so the
				// first append resets. After scanning 1, 3, appending 5 resets too, while
				// appending 2 leaves the cache and is picked up by the next scan.
				OutOfRange();
			}
		
			// The value is stored after the reset decisions, which compare against the statistics
			// from before this write.
			FArray[i] = n;
		}
		/// <summary>
		/// Starts with 128 slots and a count of zero; the IncludingOutliers sentinels and the -1
		/// indices come from the field initializers.
		/// </summary>
		public TRtCustomDoubleVector(System.ComponentModel.Component AOwner)  : base() {
			Borland.Vcl.TComponentHelper.Create(this, AOwner);
			FIncrement = 128;
			this.FArray = ResizeArray(FArray, FIncrement);
			FCount = 0;
			FCapacity = FIncrement;
			FLastCount = 0;
			FOnlyAscending = true;
			FMinimum = Borland.Vcl.Units.Math.MaxDouble;
			checked {FMaximum = -Borland.Vcl.Units.Math.MaxDouble;}
			FRelatedSeries = new Borland.Vcl.TList();
			FOutliers = new TRtIntegerVector();
		}
		/// <summary>
		/// Frees the related-series list and the outlier vector before the base dispose; Disposed_
		/// makes repeated calls do nothing.
		/// </summary>
		new public virtual void Dispose() {
			if (!Disposed_)
			{
				FRelatedSeries.Free();
				FOutliers.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Appends through SetValue and returns the new count, not the index: the first Add on an
		/// empty vector returns 1.
		/// </summary>
		public int Add([In] double n) {
			int __result = 0;
			SetValue(FCount, n);
			__result = FCount;
			return __result;
		}
		/// <summary>
		/// Inserts n before Idx, shifting later values up. An Idx equal to the count appends and a
		/// larger one raises ERangeError. Returns the new count.
		/// </summary>
		public int Insert(int Idx, [In] double n) {
			int __result = 0;
		
			if (Idx > FCount)
			{
				throw Borland.Vcl.ExceptionHelper.CreateFmt(Borland.Delphi.ERangeError.RangeErrorClass.Instance2, Borland.Delphi.Units.System.LoadResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sVectorIdxOutOfRange"), new System.Object [] { Idx });
			}
		
			if (Idx == FCount)
			{
				__result = Add(n);
			}
			else
			{
				int a, b;
				// Outlier indices at or after Idx move up by one so they keep pointing at the same
				// values after the shift.
				if (FAnyOutliers)
				{
					a = 0; b = (FOutliers.Count - 1);
					if (b >= a) { b = b + 1; do {
						if (FOutliers[a] >= Idx)
						{
							FOutliers.Values[a] = FOutliers.Values[a] + 1;
						}
					
						} while (++a != b); }
				}
			
				// Grows by one slot first, so a starts at the old last index. Example: inserting
				// at 1 into x, y, z moves z to 3 and then y to 2, and SetValue writes slot 1.
				CheckCount(FCount + 1);
				a = FCount - 2; b = Idx;
				if (b <= a) { b = b - 1; do {
					FArray[a + 1] = FArray[a];
					} while (--a != b); }
				// If Idx was already scanned, SetValue resets the cache; otherwise every shifted
				// value also lies at or past FLastCount and the next scan picks them up.
				SetValue(Idx, n);
			
				// Only series whose YData is this vector receive ValueInsertedLinkedMarkers with
				// the insertion index.
				a = 0; b = (FRelatedSeries.Count - 1);
				if (b >= a) { b = b + 1; do {
					if (object.Equals(((TRtSeries)FRelatedSeries[a]).YData, this))
					{
						((TRtSeries)FRelatedSeries[a]).ValueInsertedLinkedMarkers(Idx);
					}
				
					} while (++a != b); }
				__result = FCount;
			}
			return __result;
		}
		/// <summary>
		/// Removes the value at Idx; an Idx at or beyond the count is ignored without error.
		/// </summary>
		public void Delete(int Idx) {
			if (Idx < FCount)
			{
				int a, b;
				if (FAnyOutliers)
				{
					a = 0; b = (FOutliers.Count - 1);
					if (b >= a) { b = b + 1; do {
						// Removes the outlier entry for Idx. Entries for later indices are
						// lowered by one, matching the shift of the data below.
						if (FOutliers[a] == Idx)
						{
							// After removing entry a, stepping both a and the end marker b back by
							// one makes the loop revisit the same position, which now holds the
							// next entry, and stop at the shortened end.
							FOutliers.Delete(a);
							a--;
							b--;
						}
						else if (FOutliers[a] > Idx)
						{
							FOutliers.Values[a] = FOutliers.Values[a] - 1;
						}
					
						} while (++a != b); }
				
					FAnyOutliers = (FOutliers.Count > 0);
				}
			
				// Moves the values after Idx down by one; the old last slot keeps its value but
				// falls outside the count after the decrement below.
				if (FCount > Idx + 1)
				{
					a = Idx; b = FCount - 2;
					if (b >= a) { b = b + 1; do {
						FArray[a] = FArray[a + 1];
						} while (++a != b); }
				
				}
			
				// Series whose YData is this vector receive DeleteLinkedMarkers with the removed
				// index, before the count drops.
				a = 0; b = (FRelatedSeries.Count - 1);
				if (b >= a) { b = b + 1; do {
					if (object.Equals(((TRtSeries)FRelatedSeries[a]).YData, this))
					{
						((TRtSeries)FRelatedSeries[a]).DeleteLinkedMarkers(Idx);
					}
				
					} while (++a != b); }
				FCount = FCount - 1;
				// A removed value may have been the minimum, the maximum or part of the sum, so
				// the cache is always rebuilt.
				OutOfRange();
			}
		}
		/// <summary>
		/// True when values exist that the cache has not scanned; after any reset this holds
		/// whenever the vector is not empty.
		/// </summary>
		public virtual bool IsChanged() {
			bool __result = false;
			__result = FLastCount < FCount;
			return __result;
		}
		/// <summary>
		/// Empties the vector but keeps the array and its capacity. Every linked series gets
		/// RangesModified, and those whose YData is this vector get ClearLinkedMarkers first.
		/// </summary>
		public void Clear() {
			FCount = 0;
			FAnyOutliers = false;
			if (FOutliers != null)
			{
				FOutliers.Clear();
			}
		
			ResetRanges();
			if (FRelatedSeries != null)
			{
				int a = 0; int b = (FRelatedSeries.Count - 1);
				if (b >= a) { b = b + 1; do {
					if (object.Equals(((TRtSeries)FRelatedSeries[a]).YData, this))
					{
						((TRtSeries)FRelatedSeries[a]).ClearLinkedMarkers();
					}
				
					((TRtSeries)FRelatedSeries[a]).RangesModified();
					} while (++a != b); }
			}
		}
		/// <summary>
		/// Linear search of the outlier list, one comparison per stored outlier; returns false at
		/// once when there are none.
		/// </summary>
		public bool IsOutlier(int Idx) {
			bool __result = false;
		
			if (FAnyOutliers)
			{
				int a = FOutliers.Count - 1; int b = 0;
				if (a >= b) { a = a + 1; do {
					if (FOutliers[b] == Idx)
					{
						__result = true;
						break;
					}
				
					} while (++b != a); }
			}
		
			return __result;
		}
		/// <summary>
		/// Adding an index that is already an outlier does nothing. If its value is the current
		/// minimum or maximum, the statistics are rebuilt. Otherwise the linked series are
		/// reset.
		/// A value already scanned is then taken out of the sum.
		/// </summary>
		public void AddOutlier(int Idx) {
			if (!IsOutlier(Idx))
			{
				FAnyOutliers = true;
				FOutliers.Add(Idx);
				// Removing a current extreme can narrow the plain range, which needs a full
				// rescan. In the other branch the IncludingOutliers statistics stay as they are,
				// because the value still counts there. Example: with 1, 5, 9 scanned and sum 15,
				// marking index 1 keeps minimum 1 and maximum 9 and lowers the sum to 10.
				if (((FArray[Idx] == FMinimum)) || ((FArray[Idx] == FMaximum)))
				{
					OutOfRange();
				}
				else
				{
					if (Idx < FLastCount)
					{
						FSum = CheckFinite(FSum - FArray[Idx]);
					}
					ResetRelatedSeries();
				}
			}
		}
		/// <summary>
		/// An index that is not in the list is ignored. The statistics are rebuilt only when the
		/// value lies outside the current plain range, because only then does that range
		/// change.
		/// Otherwise a value already scanned is only added back to the sum.
		/// </summary>
		public void RemoveOutlier(int Idx) {
		
			if (FAnyOutliers){
				int a = 0; int b = (FOutliers.Count - 1);
				if (b >= a) { b = b + 1; do {
					// AddOutlier never stores an index twice, so the loop stops at the first
					// match.
					if (FOutliers[a] == Idx)
					{
						FOutliers.Delete(a);
						FAnyOutliers = (FOutliers.Count > 0);
						// Example: with a plain range of 1 to 9, restoring a value of 12 widens
						// the range and triggers a rebuild, while restoring 5 only adds 5 back to
						// the sum if it was already scanned.
						if (((FArray[Idx] > FMaximum)) || ((FArray[Idx] < FMinimum)))
						{
							OutOfRange();
						}
						else
						{
							if (Idx < FLastCount)
							{
								FSum = CheckFinite(FSum + FArray[Idx]);
							}
							ResetRelatedSeries();
						}
						break;
					}
				
					} while (++a != b); }
			}
		}
		/// <summary>
		/// Drops every outlier mark and rebuilds the cache; nothing happens when there are none.
		/// </summary>
		public void ClearOutlieres() {
			if (FAnyOutliers)
			{
				FOutliers.Clear();
				FAnyOutliers = false;
				OutOfRange();
			}
		}
		/// <summary>
		/// Returns a fresh enumerator positioned before the first value, so foreach over the vector
		/// visits indices 0 to Count-1.
		/// </summary>
		public TRtCustomDoubleVectorEnum GetEnumerator() {
			TRtCustomDoubleVectorEnum __result = null;
			__result = new TRtCustomDoubleVectorEnum(this);
			return __result;
		}
		[ System.Runtime.CompilerServices.IndexerName("Items")]
		[ System.ComponentModel.BrowsableAttribute(false)]
				public double this[int i] { 
				get { return GetValue(i); }
				set { SetValue(i, value); }
				}
		/// <summary>
		/// SpecialName accessor pair exposing outlier marks as an indexed Outliers property:
		/// reading tests membership, and writing adds or removes the index.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public bool get_Outliers(int Idx) {
			bool __result = false;
			__result = IsOutlier(Idx);
			return __result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Outliers(int i, bool Value) {
			SetOutlier(i, Value);
		}
		[System.ComponentModel.BrowsableAttribute(false)]
		public bool AnyOutliers {
			get { return FAnyOutliers; }
		}
		[System.ComponentModel.BrowsableAttribute(false)]
		public int Capacity {
			get { return FCapacity; }
			// Values at or below the current count are ignored.
			set { SetCapacity(value); }
		}
		[System.ComponentModel.BrowsableAttribute(false)]
		public int Count {
			get { return GetCount(); }
		}
		[System.ComponentModel.BrowsableAttribute(false)]
		public int Increment {
			get { return FIncrement; }
			// Values below 128 are ignored.
			set { SetIncrement(value); }
		}
		/// <summary>
		/// The statistic properties from here on all go through the lazy getters, so reading any of
		/// them may trigger a scan.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public double Minimum {
			get { return GetMinimum(); }
		}
		[System.ComponentModel.BrowsableAttribute(false)]
		public double Maximum {
			get { return GetMaximum(); }
		}
		[System.ComponentModel.BrowsableAttribute(false)]
		public double MinimumIncludingOutliers {
			get { return GetMinimumIncludingOutliers(); }
		}
		[System.ComponentModel.BrowsableAttribute(false)]
		public double MaximumIncludingOutliers {
			get { return GetMaximumIncludingOutliers(); }
		}
		[System.ComponentModel.BrowsableAttribute(false)]
		public int MinimumIdx {
			get { return GetMinimumIdx(); }
		}
		[System.ComponentModel.BrowsableAttribute(false)]
		public int MaximumIdx {
			get { return GetMaximumIdx(); }
		}
		[System.ComponentModel.BrowsableAttribute(false)]
		public int MinimumIdxIncludingOutliers {
			get { return GetMinimumIdxIncludingOutliers(); }
		}
		[System.ComponentModel.BrowsableAttribute(false)]
		public int MaximumIdxIncludingOutliers {
			get { return GetMaximumIdxIncludingOutliers(); }
		}
		[System.ComponentModel.BrowsableAttribute(false)]
		public bool OnlyAscending {
			get { return GetOnlyAscending(); }
		}
		[System.ComponentModel.BrowsableAttribute(false)]
		public double Sum {
			get { return GetSum(); }
		}
		[System.ComponentModel.BrowsableAttribute(false)]
		public double SumIncludingOutliers {
			get { return GetSumIncludingOutliers(); }
		}
		/// <summary>
		/// Name, Tag and the component members that follow forward to TComponentHelper with this
		/// instance. The explicit interface members route ITComponent and IPersistent calls to the
		/// virtual protected versions, so a descendant's override is the one reached.
		/// </summary>
		public System.String Name { [return: Borland.Vcl.TComponentName] 
			get { return GetName(); }
			[param: Borland.Vcl.TComponentName]
			set { SetName(value); }
		}
		[return: Borland.Vcl.TComponentName]
		protected internal System.String GetName() {
			return Borland.Vcl.TComponentHelper.GetName(this);
		}
		protected internal virtual void SetName([In] [Borland.Vcl.TComponentName] System.String NewName) {
			Borland.Vcl.TComponentHelper.SetName(this, NewName);
		}
		void Borland.Vcl.ITComponent.SetName([Borland.Vcl.TComponentName] System.String NewName) {
			SetName(NewName);
		}
		public bool stored_Name() {
			return Borland.Vcl.TComponentHelper.stored_Name(this);
		}
		[Borland.Vcl.Variant]
		[ System.ComponentModel.BrowsableAttribute(true)]
		public object Tag { [return: Borland.Vcl.Variant] 
			get { return GetTag(); }
			[param: Borland.Vcl.Variant]
			set { SetTag(value); }
		}
		[return: Borland.Vcl.Variant]
		protected internal object GetTag() {
			return Borland.Vcl.TComponentHelper.GetTag(this);
		}
		protected internal void SetTag([Borland.Vcl.Variant] System.Object Value) {
			Borland.Vcl.TComponentHelper.SetTag(this, Value);
		}
		protected internal void ChangeName([In] [Borland.Vcl.TComponentName] System.String NewName) {
			Borland.Vcl.TComponentHelper.ChangeName(this, NewName);
		}
		protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer) {
			Borland.Vcl.TComponentHelper.DefineProperties(this, Filer);
		}
		void Borland.Vcl.IPersistent.DefineProperties(Borland.Vcl.TFiler Filer) {
			this.DefineProperties(Filer);
		}
		protected internal virtual void GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root) {
			Borland.Vcl.TComponentHelper.GetChildren(this, Proc, Root);
		}
		void Borland.Vcl.ITComponent.GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root) {
			this.GetChildren(Proc, Root);
		}
		protected internal virtual System.ComponentModel.Component GetChildOwner() {
			return Borland.Vcl.TComponentHelper.GetChildOwner(this);
		}
		System.ComponentModel.Component Borland.Vcl.ITComponent.GetChildOwner() {
			System.ComponentModel.Component __result = null;
			__result = GetChildOwner();
			return __result;
		}
		protected internal virtual System.ComponentModel.Component GetChildParent() {
			return Borland.Vcl.TComponentHelper.GetChildParent(this);
		}
		System.ComponentModel.Component Borland.Vcl.ITComponent.GetChildParent() {
			System.ComponentModel.Component __result = null;
			__result = GetChildParent();
			return __result;
		}
		protected internal virtual System.MarshalByRefObject GetOwner() {
			return Borland.Vcl.TComponentHelper.GetOwner(this);
		}
		System.MarshalByRefObject Borland.Vcl.IPersistent.GetOwner() {
			System.MarshalByRefObject __result = null;
			__result = GetOwner();
			return __result;
		}
		protected internal Borland.Vcl.TComponentSite GetSiteObject() {
			return Borland.Vcl.TComponentHelper.GetSiteObject(this);
		}
		protected internal void HandleDisposed(System.Object Sender, System.EventArgs Args) {
			Borland.Vcl.TComponentHelper.HandleDisposed(this, Sender, Args);
		}
		protected internal virtual void Loaded() {
			Borland.Vcl.TComponentHelper.Loaded(this);
		}
		void Borland.Vcl.ITComponent.Loaded() {
			this.Loaded();
		}
		protected internal virtual void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation) {
			Borland.Vcl.TComponentHelper.Notification(this, AComponent, Operation);
		}
		void Borland.Vcl.ITComponent.Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation) {
			this.Notification(AComponent, Operation);
		}
		protected internal virtual void PaletteCreated() {
			Borland.Vcl.TComponentHelper.PaletteCreated(this);
		}
		void Borland.Vcl.ITComponent.PaletteCreated() {
			this.PaletteCreated();
		}
		protected internal virtual void ReadState(Borland.Vcl.TReader Reader) {
			Borland.Vcl.TComponentHelper.ReadState(this, Reader);
		}
		void Borland.Vcl.ITComponent.ReadState(Borland.Vcl.TReader Reader) {
			this.ReadState(Reader);
		}
		protected internal void SetAncestor(bool Value) {
			Borland.Vcl.TComponentHelper.SetAncestor(this, Value);
		}
		protected internal void SetDesigning(bool Value, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool SetChildren) {
			Borland.Vcl.TComponentHelper.SetDesigning(this, Value, SetChildren);
		}
		protected internal void SetInline(bool Value) {
			Borland.Vcl.TComponentHelper.SetInline(this, Value);
		}
		protected internal void SetDesignInstance(bool Value) {
			Borland.Vcl.TComponentHelper.SetDesignInstance(this, Value);
		}
		protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order) {
			Borland.Vcl.TComponentHelper.SetChildOrder(this, Child, Order);
		}
		void Borland.Vcl.ITComponent.SetChildOrder(System.ComponentModel.Component Child, int Order) {
			this.SetChildOrder(Child, Order);
		}
		protected internal virtual void Updating() {
			Borland.Vcl.TComponentHelper.Updating(this);
		}
		void Borland.Vcl.ITComponent.Updating() {
			this.Updating();
		}
		protected internal virtual void Updated() {
			Borland.Vcl.TComponentHelper.Updated(this);
		}
		void Borland.Vcl.ITComponent.Updated() {
			this.Updated();
		}
		protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [In] System.String CurName, [In] System.String NewName) {
			Borland.Vcl.TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}
		void Borland.Vcl.ITComponent.ValidateRename(System.ComponentModel.Component AComponent, System.String CurName, System.String NewName) {
			this.ValidateRename(AComponent, CurName, NewName);
		}
		protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent) {
			Borland.Vcl.TComponentHelper.ValidateContainer(this, AComponent);
		}
		void Borland.Vcl.ITComponent.ValidateContainer(System.ComponentModel.Component AComponent) {
			this.ValidateContainer(AComponent);
		}
		protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent) {
			Borland.Vcl.TComponentHelper.ValidateInsert(this, AComponent);
		}
		void Borland.Vcl.ITComponent.ValidateInsert(System.ComponentModel.Component AComponent) {
			this.ValidateInsert(AComponent);
		}
		protected internal virtual void WriteState(Borland.Vcl.TWriter Writer) {
			Borland.Vcl.TComponentHelper.WriteState(this, Writer);
		}
		void Borland.Vcl.ITComponent.WriteState(Borland.Vcl.TWriter Writer) {
			this.WriteState(Writer);
		}
		public void DestroyComponents() {
			Borland.Vcl.TComponentHelper.DestroyComponents(this);
		}
		public void Destroying() {
			Borland.Vcl.TComponentHelper.Destroying(this);
		}
		public virtual bool ExecuteAction(Borland.Vcl.TBasicAction Action) {
			return Borland.Vcl.TComponentHelper.ExecuteAction(this, Action);
		}
		public System.ComponentModel.Component FindComponent([In] System.String AName) {
			return Borland.Vcl.TComponentHelper.FindComponent(this, AName);
		}
		public void FreeNotification(System.ComponentModel.Component AComponent) {
			Borland.Vcl.TComponentHelper.FreeNotification(this, AComponent);
		}
		public void RemoveFreeNotification(System.ComponentModel.Component AComponent) {
			Borland.Vcl.TComponentHelper.RemoveFreeNotification(this, AComponent);
		}
		public virtual System.ComponentModel.Component GetParentComponent() {
			return Borland.Vcl.TComponentHelper.GetParentComponent(this);
		}
		public virtual System.String GetNamePath() {
			return Borland.Vcl.TComponentHelper.GetNamePath(this);
		}
		public virtual bool HasParent() {
			return Borland.Vcl.TComponentHelper.HasParent(this);
		}
		public void InsertComponent(System.ComponentModel.Component AComponent) {
			Borland.Vcl.TComponentHelper.InsertComponent(this, AComponent);
		}
		public void RemoveComponent(System.ComponentModel.Component AComponent) {
			Borland.Vcl.TComponentHelper.RemoveComponent(this, AComponent);
		}
		public virtual void SetParentComponent(System.ComponentModel.Component Value) {
			Borland.Vcl.TComponentHelper.SetParentComponent(this, Value);
		}
		public void SetSubComponent(bool IsSubComponent) {
			Borland.Vcl.TComponentHelper.SetSubComponent(this, IsSubComponent);
		}
		public virtual bool UpdateAction(Borland.Vcl.TBasicAction Action) {
			return Borland.Vcl.TComponentHelper.UpdateAction(this, Action);
		}
		public bool IsImplementorOf([In] [Borland.Delphi.IInterface] System.Object I) {
			return Borland.Vcl.TComponentHelper.IsImplementorOf(this, I);
		}
		public bool ReferenceInterface([In] [Borland.Delphi.IInterface] System.Object I, Borland.Vcl.TOperation Operation) {
			return Borland.Vcl.TComponentHelper.ReferenceInterface(this, I, Operation);
		}
		public static void ChangeComponentName(System.ComponentModel.Component Instance, [In] System.String NewName) {
			Borland.Vcl.TComponentHelper.ChangeComponentName(Instance, NewName);
		}
		public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent) {
			Borland.Vcl.TComponentHelper.SetComponentParent(Instance, Parent);
		}
		/// <summary>
		/// Persistence and object members forward to TPersistentHelper and TObjectHelper.
		/// </summary>
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest) {
			Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
		}
		void Borland.Vcl.IPersistent.AssignTo(System.MarshalByRefObject Dest) {
			this.AssignTo(Dest);
		}
		public virtual void Assign(System.MarshalByRefObject Source) {
			Borland.Vcl.TPersistentHelper.Assign(this, Source);
		}
		public virtual Borland.Vcl.IDesignerNotify GetRootDesigner() {
			return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
		}
		public void Free() {
			Borland.Delphi.TObjectHelper.Free(this);
		}
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassRef))]
		public Borland.Delphi.ClassRef ClassType() {
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static System.String ClassName(RtCustomDoubleVectorClass Self) {
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static bool ClassNameIs(RtCustomDoubleVectorClass Self, [In] System.String Name) {
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassRef))]
		public static Borland.Delphi.ClassRef ClassParent(RtCustomDoubleVectorClass Self) {
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static System.Type ClassInfo(RtCustomDoubleVectorClass Self) {
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static bool InheritsFrom(RtCustomDoubleVectorClass Self, Borland.Delphi.ClassRef AClass) {
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static System.Reflection.MemberInfo MethodAddress(RtCustomDoubleVectorClass Self, [In] System.String AName) {
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		[Borland.Delphi.TMethodAttribute(4)]
		public static System.String MethodName(RtCustomDoubleVectorClass Self, System.Reflection.MemberInfo ACode) {
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In] System.String AName) {
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message) {
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		public partial class TRtCustomDoubleVectorEnum {
			[System.Runtime.InteropServices.ComVisibleAttribute(false)]
			[System.CLSCompliantAttribute(false)]
			public partial class EnumeratorClass : Borland.Delphi.ClassRef {
				/// <summary>
				/// Single shared class-reference object for the enumerator type, created once by
				/// the static constructor.
				/// </summary>
				public static EnumeratorClass Instance2;
				static EnumeratorClass() {
					Instance2 = new EnumeratorClass();
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtCustomDoubleVector.TRtCustomDoubleVectorEnum).TypeHandle);
				}
				public EnumeratorClass()  {
					FInstanceTypeHandle = typeof(TRtCustomDoubleVector.TRtCustomDoubleVectorEnum).TypeHandle;
				}
				public virtual object CreateInstance(TRtCustomDoubleVector AVector) {
					object __result = this;
					__result = new TRtCustomDoubleVectorEnum(AVector);
					return __result;
				}
			}
		
			/// <summary>
			/// Position of the current value; -1 before the first MoveNext.
			/// </summary>
			internal int FIndex;
			internal TRtCustomDoubleVector FVector;

			static TRtCustomDoubleVectorEnum() {
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtVectors.Units.RtVectors).TypeHandle);
			}
			public TRtCustomDoubleVectorEnum(TRtCustomDoubleVector AVector) {
				FIndex = -1;
				FVector = AVector;
			}
			/// <summary>
			/// Reads through the vector's indexer, so an index at or past the count raises
			/// ERangeError.
			/// </summary>
			public double GetCurrent() {
				double __result = 0;
				__result = FVector[FIndex];
				return __result;
			}
			/// <summary>
			/// Reads Count on every call, so values appended during enumeration are also visited,
			/// and a shrinking vector ends the walk early.
			/// </summary>
			public bool MoveNext() {
				bool __result = false;
			
				__result = FIndex < FVector.Count - 1;
				if (__result)
				{
					FIndex = FIndex + 1;
				}
				return __result;
			}
			[System.ComponentModel.BrowsableAttribute(false)]
			public double Current {
				get { return GetCurrent(); }
			}
			public void Free() {
				Borland.Delphi.TObjectHelper.Free(this);
			}
			[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassRef))]
			public Borland.Delphi.ClassRef ClassType() {
				return Borland.Delphi.TObjectHelper.ClassType(this);
			}
			[Borland.Delphi.TMethodAttribute(4)]
			public static System.String ClassName(EnumeratorClass Self) {
				return Borland.Delphi.TObjectHelper.ClassName(Self);
			}
			[Borland.Delphi.TMethodAttribute(4)]
			public static bool ClassNameIs(EnumeratorClass Self, [In] System.String Name) {
				return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
			}
			[Borland.Delphi.TMethodAttribute(4)]
			[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassRef))]
			public static Borland.Delphi.ClassRef ClassParent(EnumeratorClass Self) {
				return Borland.Delphi.TObjectHelper.ClassParent(Self);
			}
			[Borland.Delphi.TMethodAttribute(4)]
			public static System.Type ClassInfo(EnumeratorClass Self) {
				return Borland.Delphi.TObjectHelper.ClassInfo(Self);
			}
			[Borland.Delphi.TMethodAttribute(4)]
			public static bool InheritsFrom(EnumeratorClass Self, Borland.Delphi.ClassRef AClass) {
				return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
			}
			[Borland.Delphi.TMethodAttribute(4)]
			public static System.Reflection.MemberInfo MethodAddress(EnumeratorClass Self, [In] System.String AName) {
				return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
			}
			[Borland.Delphi.TMethodAttribute(4)]
			public static System.String MethodName(EnumeratorClass Self, System.Reflection.MemberInfo ACode) {
				return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
			}
			public object FieldAddress([In] System.String AName) {
				return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
			}
			public void Dispatch(ref object Message) {
				Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
			}
		}
	} /* TRtCustomDoubleVector */

}
