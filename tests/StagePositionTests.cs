/*
 * Unit tests for StagePosition values, arithmetic and checks. Components keep their own units, are
 * compared and combined after conversion, and are written to a StagePositionStructure in
 * millimetres and universal degrees. Exclusive operations empty a component that is empty on
 * either side, while inclusive ones keep the valid value. A component in a unit of the wrong kind
 * fails the operation with an exception that names the axis.
 */
using System;
using Ellalin.Metrology.Analysis.Interop;
using Ellalin.Metrology.Instrument.Interfaces;
using Ellalin.Metrology.Motion.Interfaces;
using Xunit;

namespace Ellalin.Metrology.Motion.Interfaces.Tests
{
	public class StagePositionTests
	{
		/// <summary>
		/// Sets X and Y in the default millimetres and leaves the other components empty.
		/// </summary>
		private static StagePosition Position(double x, double y)
		{
			StagePosition position = new StagePosition();
			position.X.SetValue(x);
			position.Y.SetValue(y);
			return position;
		}

		[Fact]
		public void PositionInNanometresEqualsTheSamePointInMillimetres()
		{
			StagePosition nm = new StagePosition();
			// 1500000 nm converts as 1500000 × 1 / 1000000 = 1.5 mm, so it equals the 1.5 set
			// below.
			nm.X.SetValueAndUnit(1500000, Unit.Nanometers);
			nm.RZ.SetValue(90);
			StagePosition mm = new StagePosition();
			mm.X.SetValue(1.5);
			mm.RZ.SetValue(90);

			Assert.True(nm == mm);
			Assert.True(nm.Equals(mm));
			Assert.Equal(1.5, nm.ToStructure().X);
		}

		[Fact]
		public void EqualityNeedsTheSameEmptyComponentsAndValues()
		{
			Assert.True(new StagePosition() == new StagePosition());
			// Y being empty on one side only makes the positions differ.
			Assert.False(Position(1, 2) == Position(1, UnitNumberWithEvents.EmptyValue));
			Assert.True(Position(1, 2) != Position(1, 3));
			Assert.False(Position(1, 2).Equals(null));
			Assert.False(Position(1, 2).Equals("X:1"));
			// The operator handles null on both sides.
			Assert.True((StagePosition)null == null);
			Assert.False(Position(1, 2) == null);
		}

		[Fact]
		public void StructureRoundTripsInMillimetresAndDegrees()
		{
			StagePosition position = new StagePosition();
			position.X.SetValueAndUnit(0, Unit.Nanometers);
			// The structure's 2 mm is converted into X's nanometres, 2 × 1000000 = 2000000, and
			// the unit stays Nanometers.
			position.Assign(new StagePositionStructure(2) { RY = 45 });

			Assert.Equal(2000000, position.X.GetValue());
			Assert.Equal(Unit.Nanometers, position.X.Unit);
			StagePositionStructure structure = position.ToStructure();
			Assert.Equal(2, structure.X);
			Assert.Equal(2, structure.Z);
			Assert.Equal(45, structure.RY);
		}

		[Fact]
		public void AssignCloneAndClearCopyValuesWithTheirUnits()
		{
			StagePosition source = new StagePosition();
			source.X.SetValueAndUnit(1500000, Unit.Nanometers);

			StagePosition copy = new StagePosition();
			// Unlike Assign from a structure, Assign from a position takes the source's units too.
			copy.Assign(source);
			Assert.Equal(Unit.Nanometers, copy.X.Unit);
			Assert.Equal(1500000, copy.X.GetValue());

			StagePosition clone = (StagePosition)source.Clone();
			Assert.True(clone == source);
			Assert.NotSame(source, clone);

			// The cast picks the StagePosition overload; a null source empties every component.
			copy.Assign((StagePosition)null);
			Assert.True(copy.IsEmpty);
			// Clear empties the values but keeps each component's unit.
			source.Clear();
			Assert.True(source.IsEmpty);
			Assert.Equal(Unit.Nanometers, source.X.Unit);
		}

		[Fact]
		public void ToStringListsEachComponentWithItsUnit()
		{
			StagePosition position = Position(1.5, UnitNumberWithEvents.EmptyValue);
			position.RX.SetValue(30);

			string text = position.ToString();

			// Empty components print as NaN, and the rotations print in UniversalDegrees.
			Assert.StartsWith("X:1.5 Mm; Y:NaN Mm; Z:NaN Mm; Rx:30 UniversalDegrees;", text);
			StagePosition same = (StagePosition)position.Clone();
			same.X.SetValueAndUnit(1500000, Unit.Nanometers);
			// The same point held in nanometres hashes the same, in line with the unit-independent
			// equality.
			Assert.Equal(position.GetHashCode(), same.GetHashCode());
		}

		[Fact]
		public void AddingPositionsInDifferentUnitsGivesTheSumInTheResultsUnits()
		{
			StagePosition a = new StagePosition();
			a.X.SetValueAndUnit(1500000, Unit.Nanometers);
			StagePosition b = Position(2, 1);

			// b's X of 2 mm plus a's 1500000 nm (1.5 mm) gives 3.5 in millimetres; a's Y is empty,
			// so the sum's Y is empty.
			StagePosition sum = b + a;
			StagePosition difference = b - a;

			Assert.Equal(3.5, sum.X.GetValue());
			Assert.Equal(0.5, difference.X.GetValue());
			Assert.True(sum.Y.IsEmpty);
			// The operators return a new position and leave b as it was.
			Assert.Equal(2, b.X.GetValue());
		}

		[Fact]
		public void ExclusiveOperationsEmptyAComponentThatIsEmptyOnEitherSide()
		{
			StagePosition position = Position(5, 1);
			// X becomes 5 + 2 = 7, and Y, being 1 plus empty, becomes empty.
			position.Add(Position(2, UnitNumberWithEvents.EmptyValue));
			Assert.Equal(7, position.X.GetValue());
			Assert.True(position.Y.IsEmpty);

			// Y stays empty because empty minus 1 is still empty.
			position.Subtract(Position(3, 1));
			Assert.Equal(4, position.X.GetValue());
			Assert.True(position.Y.IsEmpty);
		}

		[Fact]
		public void InclusiveOperationsKeepTheValidValue()
		{
			StagePosition empty = new StagePosition();
			StagePosition position = Position(5, UnitNumberWithEvents.EmptyValue);
			// Y was empty, so it takes the valid 1.
			position.InclusiveAdd(Position(2, 1));
			Assert.Equal(7, position.X.GetValue());
			Assert.Equal(1, position.Y.GetValue());

			position.InclusiveSubtract(Position(3, UnitNumberWithEvents.EmptyValue));
			Assert.Equal(4, position.X.GetValue());
			Assert.Equal(1, position.Y.GetValue());

			StagePosition result = new StagePosition();
			result.InclusiveAddAssign(Position(1, 2), empty);
			Assert.True(result == Position(1, 2));
			// X becomes 5 - 1 = 4, Y keeps 5 because op2's Y is empty, and Z is empty on both
			// sides so it stays empty.
			result.InclusiveSubtractAssign(Position(5, 5), Position(1, UnitNumberWithEvents.EmptyValue));
			Assert.True(result == Position(4, 5));
			Assert.True(result.Z.IsEmpty);
		}

		[Fact]
		public void ComponentInAUnitOfTheWrongKindFailsTheOperationNamingTheAxis()
		{
			StagePosition a = Position(1, 1);
			// SetValueAndUnit takes the unit unchecked, putting degrees on a linear axis.
			a.Y.SetValueAndUnit(1, Unit.UniversalDegrees);

			// The operation wraps the converter's InvalidUnitException in one that names the axis
			// and keeps the refused unit and the valid ones.
			InvalidUnitException ex = Assert.Throws<InvalidUnitException>(() => a + Position(1, 1));

			Assert.Equal("The Y axis of the stage position has an invalid unit.", ex.Message);
			Assert.Equal(Unit.UniversalDegrees, ex.InvalidUnit);
			Assert.Contains(Unit.Mm, ex.ValidUnits);
			Assert.IsType<InvalidUnitException>(ex.InnerException);
		}

		[Fact]
		public void UnitsOfTheWrongKindAreRefusedAndNullOperandsNamed()
		{
			StagePosition position = new StagePosition();
			Assert.Throws<InvalidUnitException>(() => position.X.SetValue(1, Unit.UniversalDegrees));
			// Nounit belongs to neither the linear nor the angular unit list.
			Assert.Throws<InvalidUnitException>(() => position.RX.SetValue(1, Unit.Nounit));
			// Null operands are reported by parameter name: op2 for the operator's right side and
			// op1 for the first argument.
			Assert.Equal("op2", Assert.Throws<ArgumentNullException>(() => position + null).ParamName);
			Assert.Equal("op1", Assert.Throws<ArgumentNullException>(() => position.InclusiveAddAssign(null, position)).ParamName);
			position.RY.SetValueAndUnit(1, Unit.Mm);
			// RY in Mm is refused once the position is used in an operation, and the message names
			// the axis Ry.
			Assert.StartsWith("The Ry axis", Assert.Throws<InvalidUnitException>(() => position.Add(position)).Message);
		}
	}
}
