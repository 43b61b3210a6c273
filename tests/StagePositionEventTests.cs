/*
 * Unit tests for the StagePosition.Changed event, recording the component names of each event in
 * order. A change raises one event naming only the components whose values changed. An operation
 * that changes no component raises nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ellalin.Metrology.Instrument.Interfaces;
using Ellalin.Metrology.Motion.Interfaces;
using Xunit;

namespace Ellalin.Metrology.Motion.Interfaces.Tests
{
	public class StagePositionEventTests
	{
		/// <summary>
		/// Exposes the protected AssignWithoutEvents to the tests.
		/// </summary>
		private class CopyingPosition : StagePosition
		{
			public void Copy(StagePosition other)
			{
				AssignWithoutEvents(other);
			}
		}

		private readonly List<string[]> events = new List<string[]>();

		private void Record(object sender, StagePositionEventArgs e)
		{
			events.Add(e.Names.ToArray());
		}

		[Fact]
		public void OneComponentChangeRaisesOneEvent()
		{
			StagePosition position = new StagePosition();
			position.Changed += Record;

			position.X.SetValue(1);

			Assert.Equal(new[] { new[] { "X" } }, events);
		}

		[Fact]
		public void AssignAndArithmeticRaiseOneCombinedEventOrNone()
		{
			StagePosition position = new StagePosition();
			position.Changed += Record;
			StagePosition other = new StagePosition();
			other.Z.SetValue(1);
			other.X.SetValue(2);

			position.Assign(new StagePositionStructure(3));
			position.Add(other);
			// After Assign(3) and an Add of X=2, Z=1 with the rest empty, X is 5, Z is 4 and Y,
			// Rx, Ry and Rz are empty. This event therefore names only those four.
			position.Assign(new StagePositionStructure(3) { X = 5, Z = 4 });
			// Every component of the added position is empty, so nothing changes and no event is
			// raised.
			position.InclusiveAdd(new StagePosition());
			Assert.Throws<ArgumentNullException>(() => position.Add(null));
			position.Y.SetValue(7);

			Assert.Equal(new[]
			{
				new[] { "X", "Y", "Z", "Rx", "Ry", "Rz" },
				new[] { "X", "Y", "Z", "Rx", "Ry", "Rz" },
				new[] { "Y", "Rx", "Ry", "Rz" },
				new[] { "Y" }
			}, events);
		}

		[Fact]
		public void AssignWithoutEventsRaisesNoneAndLeavesTheHooksAsTheyWere()
		{
			CopyingPosition position = new CopyingPosition();
			StagePosition source = new StagePosition();
			source.X.SetValue(1);

			position.Copy(source);
			position.Changed += Record;
			position.Y.SetValue(2);
			// Empties X and Y without an event, yet the Z change after it is still reported.
			position.Copy(new StagePosition());
			position.Z.SetValue(3);

			Assert.Equal(new[] { new[] { "Y" }, new[] { "Z" } }, events);
			Assert.True(position.X.IsEmpty);
		}

		[Fact]
		public void NoEventAfterTheLastListenerLeaves()
		{
			StagePosition position = new StagePosition();
			EventHandler<StagePositionEventArgs> other = (s, e) => events.Add(new[] { "other" });
			position.Changed += Record;
			position.Changed += other;
			position.Changed -= other;
			position.X.SetValue(1);
			// Once the last listener leaves, neither the X change nor the Assign is recorded.
			position.Changed -= Record;

			position.X.SetValue(2);
			position.Assign(new StagePositionStructure(5));

			Assert.Equal(new[] { new[] { "X" } }, events);
		}
	}
}
