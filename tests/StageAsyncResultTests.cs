/*
 * Unit tests for StageAsyncResult, an IAsyncResult. They check that SyncProcess signals the wait
 * handle whether it was taken before or after completion. They also check that SyncProcess records
 * whether completion was synchronous and runs each callback once, including callbacks appended
 * afterwards or from within a callback. A last test checks that move results are kept per axis,
 * with the latest replacing the earlier.
 */
using System;
using System.Collections.Generic;
using Ellalin.Metrology.Analysis.Interop;
using Ellalin.Metrology.Motion.Interfaces;
using Moq;
using Xunit;

namespace Ellalin.Metrology.Motion.Interfaces.Tests
{
	public class StageAsyncResultTests
	{
		[Fact]
		public void CompletionSignalsTheWaitHandleAndRunsTheCallbacks()
		{
			List<IAsyncResult> called = new List<IAsyncResult>();
			// The method group records each IAsyncResult that the callback is given.
			StageAsyncResult result = new StageAsyncResult(called.Add, "state");
			System.Threading.WaitHandle before = result.AsyncWaitHandle;
			Assert.False(before.WaitOne(0));

			result.SyncProcess(true);

			Assert.True(before.WaitOne(0));
			Assert.True(result.AsyncWaitHandle.WaitOne(0));
			Assert.True(result.IsCompleted);
			Assert.True(result.CompletedSynchronously);
			Assert.Equal(new IAsyncResult[] { result }, called);
			Assert.Equal("state", result.AsyncState);
		}

		[Fact]
		public void HandleTakenAfterCompletionStartsSignalled()
		{
			StageAsyncResult result = new StageAsyncResult(null, null);
			result.SyncProcess(false);

			Assert.True(result.AsyncWaitHandle.WaitOne(0));
			Assert.False(result.CompletedSynchronously);
		}

		[Fact]
		public void AppendedCallbacksRunOnceAndAtOnceAfterCompletion()
		{
			int early = 0, late = 0;
			AsyncCallback earlyCallback = r => early++;
			StageAsyncResult result = new StageAsyncResult(earlyCallback, null);
			// The delegate given to the constructor and appended again still runs once in total,
			// and a null append is accepted.
			result.AppendCallback(earlyCallback);
			result.AppendCallback(null);

			result.SyncProcess(false);
			Assert.Equal(1, early);

			// Appended after completion, the callback runs at once.
			result.AppendCallback(r => late++);
			Assert.Equal(1, late);

			int nested = 0, second = 0;
			// This callback appends another during completion; both it and the one appended
			// beforehand run exactly once.
			StageAsyncResult appending = new StageAsyncResult(r => ((StageAsyncResult)r).AppendCallback(q => nested++), null);
			appending.AppendCallback(r => second++);
			appending.SyncProcess(false);
			Assert.Equal(1, nested);
			Assert.Equal(1, second);
		}

		[Fact]
		public void KeepsTheLatestMoveResultPerAxis()
		{
			StageAsyncResult result = new StageAsyncResult(null, null);
			IAxisBase axis = new Mock<IAxisBase>().Object;
			MovedEventArgs latest = new MovedEventArgs(2, Unit.Mm);

			result.AddMoveResult(axis, new MovedEventArgs(1, Unit.Mm));
			// The second result for the same axis replaces the first.
			result.AddMoveResult(axis, latest);

			Assert.Single(result.AxisMoveResults);
			Assert.Same(latest, result.AxisMoveResults[axis]);
		}
	}
}
