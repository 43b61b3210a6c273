/*
 * Unit tests for the move event arguments and the motion exceptions. MovedEventArgs and
 * MovingToPositionEventArgs are checked for matching position and unit counts, for copies of their
 * input arrays and for range-checked axis indexes. The exception tests pin the default messages,
 * the text that PendentEnableException builds from its axes, and a serialization round trip
 * through its non-public constructor.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using Ellalin.Metrology.Analysis.Interop;
using Ellalin.Metrology.Motion.Interfaces;
using Moq;
using Xunit;

namespace Ellalin.Metrology.Motion.Interfaces.Tests
{
	public class EventArgsAndExceptionTests
	{
		[Fact]
		public void MovedEventArgsRefusesPositionAndUnitCountsThatDiffer()
		{
			// Two positions with one unit, so the lengths do not match.
			ArgumentException ex = Assert.Throws<ArgumentException>(
				() => new MovedEventArgs(new double[] { 1, 2 }, new Unit[] { Unit.Mm }));

			Assert.Equal("The number of positions must equal the number of units.", ex.Message);
		}

		[Fact]
		public void MovedEventArgsCopiesItsArraysAndChecksTheIndex()
		{
			double[] positions = { 1, 2 };
			// The first flag is read back as MoveAborted below.
			MovedEventArgs args = new MovedEventArgs(positions, new[] { Unit.Mm, Unit.UniversalDegrees }, true, false);
			// Changed after construction, yet the assert below still reads 2, so the arguments
			// hold their own copy.
			positions[1] = 5;

			Assert.Equal(2, args.GetAxisPosition(1));
			Assert.Equal(Unit.UniversalDegrees, args.GetAxisUnit(1));
			Assert.True(args.MoveAborted);
			// Index 2 is one past the last of the two axes.
			ArgumentOutOfRangeException ex = Assert.Throws<ArgumentOutOfRangeException>(() => args.GetAxisPosition(2));
			Assert.StartsWith("The index is out of range.", ex.Message);
			Assert.Throws<ArgumentOutOfRangeException>(() => args.GetAxisUnit(-1));

			// With no axes, the single-axis Position is NaN and Unit is Nanometers.
			MovedEventArgs none = new MovedEventArgs(new double[0], new Unit[0]);
			Assert.True(double.IsNaN(none.Position));
			Assert.Equal(Unit.Nanometers, none.Unit);
		}

		[Fact]
		public void MovingToPositionEventArgsRefusesEmptyOrUnequalArrays()
		{
			// An empty positions array is refused even though units has an element, and ParamName
			// names which array failed.
			ArgumentException empty = Assert.Throws<ArgumentException>(
				() => new MovingToPositionEventArgs(new double[0], new[] { Unit.Mm }));
			Assert.StartsWith("The length must be greater than zero.", empty.Message);
			Assert.Equal("positions", empty.ParamName);
			Assert.Equal("units", Assert.Throws<ArgumentException>(
				() => new MovingToPositionEventArgs(new double[] { 1 }, new Unit[0])).ParamName);
			// Arrays that are non-empty but of unequal lengths are refused as well.
			Assert.Throws<ArgumentException>(
				() => new MovingToPositionEventArgs(new double[] { 1, 2 }, new[] { Unit.Mm }));

			MovingToPositionEventArgs args = new MovingToPositionEventArgs(new double[] { 3, 4 }, new[] { Unit.Mm, Unit.Mm });
			Assert.Equal(4, args.GetAxisPosition(1));
			Assert.Throws<ArgumentOutOfRangeException>(() => args.GetAxisPosition(2));
			Assert.Throws<ArgumentOutOfRangeException>(() => args.GetAxisUnit(2));
		}

		[Fact]
		public void MotionExceptionsCarryTheBundlesDefaultMessages()
		{
			Assert.Equal("A motion error occurred.", new MotionException().Message);
			Assert.Equal("No axis is present.", new MotionNoAxisException().Message);
			Assert.Equal("The axis has not been homed.", new MotionAxisNotHomedException().Message);
			Assert.Equal("The axes are moving.", new PendentEnableException().Message);
		}

		private static IPendentAxis PendentAxis(string axisLabel, string label)
		{
			// The axis label and the pendent label are the two strings the expected text below
			// shows for each axis.
			Mock<IAxis> axis = new Mock<IAxis>();
			axis.Setup(a => a.Label).Returns(axisLabel);
			Mock<IPendentAxis> pendentAxis = new Mock<IPendentAxis>();
			pendentAxis.Setup(p => p.MotionAxis).Returns(axis.Object);
			pendentAxis.Setup(p => p.Label).Returns(label);
			return pendentAxis.Object;
		}

		[Fact]
		public void PendentEnableExceptionListsTheAxesThatFailed()
		{
			PendentAxisCollection axes = new PendentAxisCollection { PendentAxis("X", "left"), PendentAxis("Y", "right") };

			PendentEnableException ex = new PendentEnableException(true, axes);

			// ToString gives exactly this list, each entry as axis label plus " axis (" plus
			// pendent label plus " joystick)", joined by a comma and a space.
			Assert.Equal("Failed to enable joysticks: X axis (left joystick), Y axis (right joystick)", ex.ToString());
			// false gives "disable", and an empty collection leaves nothing after the colon and
			// space.
			Assert.Equal("Failed to disable joysticks: ", new PendentEnableException(false, new PendentAxisCollection()).ToString());
			Assert.Throws<ArgumentNullException>(() => new PendentEnableException(true, null));
		}

		[Fact]
		public void PendentEnableExceptionKeepsEnableThroughSerialization()
		{
			SerializationInfo info = new SerializationInfo(typeof(PendentEnableException), new FormatterConverter());
			// GetObjectData writes the state into info; SerializationInfo needs a
			// FormatterConverter to be constructed.
			new PendentEnableException(true, new PendentAxisCollection()).GetObjectData(info, new StreamingContext());

			// The deserializing constructor is not public, so it is reached through reflection
			// with the NonPublic flag.
			PendentEnableException copy = (PendentEnableException)Activator.CreateInstance(
				typeof(PendentEnableException), BindingFlags.Instance | BindingFlags.NonPublic, null,
				new object[] { info, new StreamingContext() }, null);

			// Enable survives the round trip, and Axes comes back empty rather than null.
			Assert.True(copy.Enable);
			Assert.Equal("The axes are moving.", copy.Message);
			Assert.Empty(copy.Axes);
		}
	}
}
