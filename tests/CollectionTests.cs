/*
 * Unit tests for the axis, coordinate system, button and stage position collections, built from
 * Moq mocks that set only the members a test reads. Axis collections key identity on
 * DeviceIdString, so a second mock with the same id is refused as a duplicate, while Remove still
 * goes by reference. Other tests cover refusing or dropping null, lookup by id or key, and the
 * index rules of CopyTo.
 */
using System;
using System.Linq;
using Ellalin.Metrology.Motion.Interfaces;
using Moq;
using Xunit;

namespace Ellalin.Metrology.Motion.Interfaces.Tests
{
	public class CollectionTests
	{
		private static IAxisBase Axis(string id)
		{
			// A loose mock, so members other than DeviceIdString return Moq's defaults.
			Mock<IAxisBase> axis = new Mock<IAxisBase>();
			axis.Setup(a => a.DeviceIdString).Returns(id);
			return axis.Object;
		}

		private static AxisBaseCollection Axes(params string[] ids)
		{
			return new AxisBaseCollection(ids.Select(Axis));
		}

		private static string[] Ids(AxisBaseCollection axes)
		{
			return axes.Select(a => a.DeviceIdString).ToArray();
		}

		[Fact]
		public void AxisBaseCollectionRefusesASecondAxisWithTheSameId()
		{
			AxisBaseCollection axes = Axes("a1");

			// A different object with the same id is still a duplicate, and the refused Add leaves
			// the one axis in place.
			ArgumentException ex = Assert.Throws<ArgumentException>(() => axes.Add(Axis("a1")));

			Assert.StartsWith("Axis a1 is already in the collection.", ex.Message);
			Assert.Single(axes);
		}

		[Fact]
		public void RepeatedIdIsRefusedOnInsertSetAndCopyConstruction()
		{
			AxisBaseCollection axes = Axes("a1", "a2");
			IAxisBase first = axes[0];

			Assert.Throws<ArgumentException>(() => axes.Insert(0, Axis("a2")));
			// Setting index 0 to id a2 clashes with the a2 still held at index 1.
			Assert.Throws<ArgumentException>(() => axes[0] = Axis("a2"));
			// A repeated id in the source sequence makes construction fail as well.
			Assert.Throws<ArgumentException>(() => Axes("b", "b"));
			Assert.Throws<ArgumentNullException>(() => axes.Add(null));

			// A slot may be replaced by a new object with the id it already holds, or by a fresh
			// id.
			axes[0] = Axis("a1");
			axes[1] = Axis("a3");
			Assert.Equal(new[] { "a1", "a3" }, Ids(axes));
			Assert.NotSame(first, axes[0]);
		}

		[Fact]
		public void CopyToKeepsTheOrderAndRefusesAnOverlapOrNegativeIndex()
		{
			AxisBaseCollection source = Axes("A", "B", "C");
			AxisBaseCollection destination = Axes("X", "Y");

			// CopyTo inserts into the destination at the index and shifts Y to the right, rather
			// than overwriting.
			source.CopyTo(destination, 1);
			Assert.Equal(new[] { "X", "A", "B", "C", "Y" }, Ids(destination));

			AxisBaseCollection overlapping = Axes("Z", "B");
			// B clashes with the B already in the destination, and the destination is left
			// unchanged afterwards, so A was not left inserted either.
			ArgumentException ex = Assert.Throws<ArgumentException>(() => source.CopyTo(overlapping, 0));
			Assert.StartsWith("Axis B is already in the collection.", ex.Message);
			Assert.Equal(new[] { "Z", "B" }, Ids(overlapping));

			ArgumentOutOfRangeException negative = Assert.Throws<ArgumentOutOfRangeException>(() => source.CopyTo(Axes(), -1));
			Assert.StartsWith("The value cannot be less than zero.", negative.Message);
		}

		[Fact]
		public void AxesAreFoundByIdAndRemovedByReference()
		{
			AxisBaseCollection axes = Axes("a", "b");
			IAxisBase b = axes[1];
			Mock<IAxis> twin = new Mock<IAxis>();
			twin.Setup(a => a.DeviceIdString).Returns("b");

			// IndexOf(string) looks up by DeviceIdString, and an absent id gives -1.
			Assert.Equal(1, axes.IndexOf("b"));
			Assert.Equal(-1, axes.IndexOf("c"));
			// The twin is a different object, but matching goes by id, so it is found at 1; null
			// gives -1.
			Assert.Equal(1, axes.IndexOfMatchingAxis(twin.Object));
			Assert.Equal(-1, axes.IndexOfMatchingAxis(null));
			// Remove compares references, so the twin removes nothing while the stored b is
			// removed.
			Assert.False(axes.Remove(twin.Object));
			Assert.True(axes.Remove(b));
			Assert.Equal(new[] { "a" }, Ids(axes));
		}

		[Fact]
		public void AxisCollectionFindsByDeviceIdAndDropsNull()
		{
			Mock<IAxis> axis = new Mock<IAxis>();
			axis.Setup(a => a.DeviceId).Returns(7);
			// The null in the initializer is dropped without error, leaving a count of one.
			AxisCollection axes = new AxisCollection { null, axis.Object };

			Assert.Single(axes);
			// GetAxisById matches DeviceId, and an id that no axis has returns null.
			Assert.Same(axis.Object, axes.GetAxisById(7));
			Assert.Null(axes.GetAxisById(8));
		}

		[Fact]
		public void AxisCoordinateSystemCollectionRefusesNullAndSkipsNullSources()
		{
			IAxisCoordinateSystem acs = new Mock<IAxisCoordinateSystem>().Object;
			// Null sources are skipped here, yet Add, the indexer setter and a null source
			// sequence all throw.
			AxisCoordinateSystemCollection systems =
				new AxisCoordinateSystemCollection(new IAxisCoordinateSystem[] { null, acs, null });

			Assert.Single(systems);
			Assert.Throws<ArgumentNullException>(() => systems.Add(null));
			Assert.Throws<ArgumentNullException>(() => systems[0] = null);
			Assert.Throws<ArgumentNullException>(() => new AxisCoordinateSystemCollection(null));
		}

		[Fact]
		public void ButtonCollectionsFindAButtonByItsKey()
		{
			Mock<IJoystickButton> fire = new Mock<IJoystickButton>();
			fire.Setup(b => b.Key).Returns("fire");
			// The first button's Key is left unset, so only the configured button matches "fire".
			JoystickButtonCollection joystickButtons = new JoystickButtonCollection { new Mock<IJoystickButton>().Object, fire.Object };
			Mock<IPendentButton> stop = new Mock<IPendentButton>();
			stop.Setup(b => b.Key).Returns(3);
			PendentButtonCollection pendentButtons = new PendentButtonCollection { new Mock<IPendentButton>().Object, stop.Object };

			Assert.Same(fire.Object, joystickButtons["fire"]);
			Assert.Null(joystickButtons["other"]);
			// Casting to object selects the indexer that takes a key; a null key returns null
			// instead of throwing.
			Assert.Null(joystickButtons[(object)null]);
			// The key is compared as an object, here the boxed int 3.
			Assert.Same(stop.Object, pendentButtons[(object)3]);
			Assert.Null(pendentButtons[(object)null]);
		}

		[Fact]
		public void CopyToRefusesAnIndexEqualToTheArrayLength()
		{
			JoystickButtonCollection joystickButtons = new JoystickButtonCollection { new Mock<IJoystickButton>().Object };
			PendentButtonCollection pendentButtons = new PendentButtonCollection { new Mock<IPendentButton>().Object };
			PendentAxisCollection pendentAxes = new PendentAxisCollection { new Mock<IPendentAxis>().Object };

			// An index equal to the array length is refused even when nothing would fit, as in the
			// zero-length case below.
			ArgumentException ex = Assert.Throws<ArgumentException>(() => joystickButtons.CopyTo(new IJoystickButton[1], 1));
			Assert.StartsWith("The index cannot equal the length of the array.", ex.Message);
			Assert.Equal("arrayIndex", Assert.Throws<ArgumentException>(() => pendentButtons.CopyTo(new IPendentButton[2], 2)).ParamName);
			Assert.Equal("arrayIndex", Assert.Throws<ArgumentException>(() => pendentAxes.CopyTo(new IPendentAxis[0], 0)).ParamName);

			IPendentAxis[] copy = new IPendentAxis[2];
			// With length 2 and index 1, the single item fits and lands at copy[1].
			pendentAxes.CopyTo(copy, 1);
			Assert.Same(pendentAxes[0], copy[1]);
		}

		[Fact]
		public void PendentAndJoystickCollectionsEnumerateTypedAndRemove()
		{
			IPendentAxis left = new Mock<IPendentAxis>().Object;
			IPendentAxis right = new Mock<IPendentAxis>().Object;
			PendentAxisCollection axes = new PendentAxisCollection { left, right };
			IJoystickButton button = new Mock<IJoystickButton>().Object;
			JoystickButtonCollection buttons = new JoystickButtonCollection { button };

			Assert.Equal(new[] { left, right }, axes.ToList());
			// Remove returns true once, then false for an item no longer present.
			Assert.True(axes.Remove(left));
			Assert.False(axes.Remove(left));
			Assert.Equal(new[] { right }, axes.ToList());
			Assert.Equal(new[] { button }, buttons.ToList());
			Assert.False(buttons.Remove(new Mock<IJoystickButton>().Object));
			Assert.True(buttons.Remove(button));
			Assert.Empty(buttons);
		}

		[Fact]
		public void StagePositionCollectionRefusesNullAndARepeatedPosition()
		{
			StagePosition position = new StagePosition();
			position.X.SetValue(1);
			StagePositionCollection positions = new StagePositionCollection { position };

			Assert.Throws<ArgumentNullException>(() => positions.Add(null));
			// Adding the same instance again is refused as a duplicate.
			Assert.Throws<ArgumentException>(() => positions.Add(position));
			Assert.Throws<ArgumentNullException>(() => positions[0] = null);

			StagePosition other = new StagePosition();
			positions.Add(other);
			// Index 1 may not take the position held at index 0, but index 0 may be set to its own
			// item; the count stays 2.
			Assert.Throws<ArgumentException>(() => positions[1] = position);
			positions[0] = position;
			Assert.Equal(2, positions.Count);
		}
	}
}
