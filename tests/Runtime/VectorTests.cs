using System;
using System.Data;
using Borland.Vcl;
using RtVectors;
using Xunit;

[Collection("Demo")]
public class VectorTests
{
	[Fact]
	public void EditingKeepsTheStatistics()
	{
		var C = new Chart();
		TRtDoubleVector V = C.Vector(I => I);
		V.Insert(0, 50);
		// After inserting 50 at the front, index 21 holds the last value, 20. That leaves 50
		// followed by 0 to 19.
		V.Delete(21);
		V[5] = -3;
		Assert.Equal(21, V.Count);
		Assert.Equal(50.0, V.Maximum);
		Assert.Equal(-3.0, V.Minimum);
		Assert.Equal(5, V.MinimumIdx);
		Assert.False(V.OnlyAscending);
		// Index 5 held 4, and it is replaced by -3, so the sum becomes 50 + 190 - 4 - 3.
		Assert.Equal(50 + 190 - 4 - 3, V.Sum);
		V.Clear();
		Assert.Equal(0, V.Count);
	}

	[Fact]
	public void ChangedOrInsertedValueRenewsTheStatistics()
	{
		var C = new Chart();
		Assert.Equal(441.0, C.Y.Sum);
		C.Y[3] = 8;
		// Y[3] was 7, so setting it to 8 adds 1 to the sum.
		Assert.Equal(442.0, C.Y.Sum);
		C.Y.Insert(1, 4);
		Assert.Equal(446.0, C.Y.Sum);
		// The insert moves the maximum, 41, from index 20 to index 21, and the sequence 1, 4, 3 is
		// no longer ascending.
		Assert.Equal(21, C.Y.MaximumIdx);
		Assert.False(C.Y.OnlyAscending);
	}

	[Fact]
	public void ChangedDataRefitsTheSeriesAxis()
	{
		var C = new Chart();
		C.Paint();
		C.Y.Add(100);
		C.X.Add(21);
		C.Paint();
		Assert.True(C.YAxis.Stop >= 100);
	}

	[Fact]
	public void DatabaseFieldFillsTheVector()
	{
		var C = new Chart();
		var Set = new TDataSet(C.Form);
		Set.Table.Columns.Add("Price", typeof(double));
		foreach (double P in new[] { 3.5, 4.5, 2.0 })
			Set.Table.Rows.Add(P);
		var Source = new TDataSource(C.Form);
		Source.DataSet = Set;
		var V = new TRtDoubleVector(C.Form);
		V.DataSource = Source;
		V.DataField = "Price";
		Set.Open();
		// The values are loaded from the "Price" column only when UpdateDB is called, after the
		// dataset is open.
		V.UpdateDB();
		Assert.Equal(new[] { 3.5, 4.5, 2.0 }, new[] { V[0], V[1], V[2] });
		Assert.Equal(3, V.Count);
	}

	[Fact]
	public void MissingVectorBecomesThePointIndex()
	{
		var C = new Chart();
		C.Line.XData = null;
		C.Paint();
		Assert.Equal(0.0, C.XAxis.Start);
		Assert.Equal(20.0, C.XAxis.Stop);
		Assert.IsType<TRtIndexer>(C.Line.XData);
		// A null XData is replaced by an indexer, so each X equals its index and the axis spans 0
		// to 20.
		Assert.Equal(7.0, C.Line.XData[7]);
	}

	[Fact]
	public void OutliersAreLeftOutOfTheStatisticsUnlessAsked()
	{
		var C = new Chart();
		Assert.Equal(41.0, C.Y.Maximum);
		C.Y.AddOutlier(20);
		// With 41 at index 20 marked as an outlier, the maximum falls to the next value, 39.
		Assert.Equal(39.0, C.Y.Maximum);
		Assert.Equal(41.0, C.Y.MaximumIncludingOutliers);
		C.Y.RemoveOutlier(20);
		Assert.Equal(41.0, C.Y.Maximum);
	}

	[Fact]
	public void OutliersLeaveTheSumAndComeBack()
	{
		var C = new Chart();
		Assert.Equal(441.0, C.Y.Sum);
		C.Y.AddOutlier(5);
		// Y[5] is 11, so leaving it out gives 441 - 11 = 430.
		Assert.Equal(430.0, C.Y.Sum);
		Assert.Equal(441.0, C.Y.SumIncludingOutliers);
		C.Y.RemoveOutlier(5);
		Assert.Equal(441.0, C.Y.Sum);
	}

	[Fact]
	public void AscendingTestWithOutliersStartsAtTheFirstPair()
	{
		var C = new Chart();
		TRtDoubleVector V = C.Vector(I => I == 1 ? -1 : I);
		V.AddOutlier(20);
		// The values start 0, -1, so the ascending check fails on the first pair, even though the
		// outlier at index 20 is skipped.
		Assert.False(V.OnlyAscending);
	}

	[Fact]
	public void ReadingOutsideTheVectorIsRefusedAndDeletingIgnored()
	{
		var C = new Chart();
		// Index 21 is one past the last of the 21 values, so reading it throws, while deleting it
		// does nothing.
		Assert.ThrowsAny<Exception>(() => C.Y[21]);
		C.Y.Delete(21);
		Assert.Equal(21, C.Y.Count);
	}

	[Fact]
	public void IndexerRefusesWrites()
	{
		var C = new Chart();
		C.Line.XData = null;
		C.Paint();
		Assert.ThrowsAny<Exception>(() => C.Line.XData[0] = 5);
	}

	[Fact]
	public void FullVectorsDeleteAndPointVectorShrinks()
	{
		var I = new TRtIntegerVector();
		var S = new TRtSingleVector();
		for (int N = 0; N < 128; N++)
		{
			I.Add(N);
			S.Add(N);
		}
		I.Delete(0);
		S.Delete(0);
		// After the first of 128 values is deleted, each value moves down one place, so index 126
		// holds 127.
		Assert.Equal(127, I[126]);
		Assert.Equal(127f, S[126]);
		var P = new TRtPointVector();
		P.Add(new System.Drawing.PointF(1, 2));
		P.Count = 0;
		Assert.Equal(0, P.Count);
	}

	[Fact]
	public void DeletingAValueKeepsTheOutliersOnTheirValues()
	{
		var C = new Chart();
		C.Y.AddOutlier(20);
		C.Y.AddOutlier(10);
		C.Y.Delete(5);
		Assert.Equal(39.0, C.Y.Maximum);
		// Deleting index 5 moves the outlier at 10 to 9, and the outlier at 20 to 19, so the
		// maximum stays 39.
		Assert.True(C.Y.IsOutlier(9));
	}

	[Fact]
	public void RefilledVectorIsAscendingAgain()
	{
		var C = new Chart();
		TRtDoubleVector V = C.Vector(I => -I);
		Assert.False(V.OnlyAscending);
		V.Clear();
		V.Add(1);
		V.Add(2);
		// The vector is empty after Clear, so the ascending flag is worked out again from the new
		// values 1 and 2.
		Assert.True(V.OnlyAscending);
	}
}
