using System;
using System.Collections.Generic;
using Ellalin.Metrology.Analysis.Interop;
using Ellalin.Metrology.Analysis.Interop.UnitConverters;
using Ellalin.Metrology.Instrument.Interfaces;
using System.Collections;

namespace Ellalin.Metrology.Motion.Interfaces
{
	/// <summary>
	/// Provides a class for describing and handling the stage-spatial coordinates
	/// </summary>
	public class StagePosition : IDisposable
	{
		public const string NameX = "X";
		public const string NameY = "Y";
		public const string NameZ = "Z";
		public const string NameRX = "Rx";
		public const string NameRY = "Ry";
		public const string NameRZ = "Rz";

		#region Constructor and Data Members

		/// <summary>
		/// Empty default constructor
		/// </summary>
		public StagePosition()
		{
			// Each linear component starts empty and in millimetres through the shared converter;
			// the angular ones below use universal degrees. IsEmpty is true right after
			// construction.
			x = new UnitNumberWithEvents(LinearPositionConverter, UnitNumberWithEvents.EmptyValue);
			y = new UnitNumberWithEvents(LinearPositionConverter, UnitNumberWithEvents.EmptyValue);
			z = new UnitNumberWithEvents(LinearPositionConverter, UnitNumberWithEvents.EmptyValue);
			rX = new UnitNumberWithEvents(AngularPositionConverter, UnitNumberWithEvents.EmptyValue);
			rY = new UnitNumberWithEvents(AngularPositionConverter, UnitNumberWithEvents.EmptyValue);
			rZ = new UnitNumberWithEvents(AngularPositionConverter, UnitNumberWithEvents.EmptyValue);

            // The two lists are parallel: index i of cachedNames names the component whose latest
            // event args sit at index i of cachedEventArgs.
            cachedNames = new ArrayList();
            cachedEventArgs = new ArrayList();
			componentChangeHandler = new EventHandler<UnitNumberEventArgs>(OnComponentChanged);
		}

		//prevent subsequent GC's from processing our UnitNumber converters.
	    private static readonly MotorPositionConverter LinearPositionConverter = new MotorPositionConverter(Unit.Mm);
		/// <summary>
		/// Static, so every instance shares one pair of converter objects instead of allocating its
		/// own.
		/// </summary>
		private static readonly MotorPositionConverter AngularPositionConverter = new MotorPositionConverter(Unit.UniversalDegrees);

		#endregion

		#region Public Interface
		/// <summary> 
		/// Indicates whether or not if this structure has no valid values assigned (all address components are
		/// UnitNumber.EmptyValue).
		/// </summary>
		public bool IsEmpty
		{
			get
			{
				// True only when all six components are empty; a single valid component makes the
				// position non-empty.
				return x.IsEmpty &&
					y.IsEmpty &&
					z.IsEmpty &&
					rX.IsEmpty &&
					rY.IsEmpty &&
					rZ.IsEmpty;
			}
		}

		/// <summary>
		/// all instances of this class are initialized X, Y Z values to units of mm
		/// </summary>
		public UnitNumberWithEvents X
		{
			get { return x; }
		}

		/// <summary>
		/// all instances of this class are initialized with X, Y Z values to units of mm.
		/// </summary>
		public UnitNumberWithEvents Y
		{
			get { return y; }
		}

		/// <summary>
		/// all instances of this class are initialized with X, Y Z values to units of mm.
		/// </summary>
		public UnitNumberWithEvents Z
		{
			get { return z; }
		}

		public UnitNumberWithEvents RX
		{
			get { return rX; }
		}

		public UnitNumberWithEvents RY
		{
			get { return rY; }
		}

		public UnitNumberWithEvents RZ
		{
			get { return rZ; }
		}

        /// <summary>
        /// Set all the component values to invalid values.
        /// </summary>
        public void Clear()
        {
            x.Clear();
            y.Clear();
            z.Clear();
            rX.Clear();

            rY.Clear();
            rZ.Clear();
        }

        /// <summary>
        /// The structure is taken as millimetres for X, Y, Z and universal degrees for the
        /// rotations, which matches what ToStructure writes.
        /// </summary>
        public void Assign(StagePositionStructure other)
        {
            // When loading from a settings file, the new position will likely
            // be in different units than the existing data.  Setting the 
            // numbers one-at-a-time would then cause OnChanged to complain
            // until *all* the numbers are done.

            cacheComponentEvents = true;

            try
            {
                // Component events raised while caching is on are held back and sent as one Changed
                // event by OnChanged() at the end, in finally so a throw does not leave caching on.
                x.SetValue(other.X, Unit.Mm);
                y.SetValue(other.Y, Unit.Mm);
                z.SetValue(other.Z, Unit.Mm);

                rX.SetValue(other.RX, Unit.UniversalDegrees);
                rY.SetValue(other.RY, Unit.UniversalDegrees);
                rZ.SetValue(other.RZ, Unit.UniversalDegrees);
            }
            finally
            {
                cacheComponentEvents = false;
                OnChanged();
            }
        }

		/// <summary>
		/// Assigns the values from another instance to this instance.
		/// </summary>
		/// <param name="other">a reference to another instance</param>
		public void Assign(StagePosition other)
		{
			// When loading from a settings file, the new position will likely
			// be in different units than the existing data.  Setting the 
			// numbers one-at-a-time would then cause OnChanged to complain
			// until *all* the numbers are done.

			cacheComponentEvents = true;

			try
			{
				// A null source empties every component instead of throwing.
				if (other == null)
				{
					x.SetValue(UnitNumberWithEvents.EmptyValue);
					y.SetValue(UnitNumberWithEvents.EmptyValue);
					z.SetValue(UnitNumberWithEvents.EmptyValue);

					rX.SetValue(UnitNumberWithEvents.EmptyValue);
					rY.SetValue(UnitNumberWithEvents.EmptyValue);
					rZ.SetValue(UnitNumberWithEvents.EmptyValue);
				}
				else
				{
					// Value and unit are copied together, so this keeps the source's units rather than
					// converting into the current ones.
					x.SetValueAndUnit(other.X.GetValue(), other.X.Unit);
					y.SetValueAndUnit(other.Y.GetValue(), other.Y.Unit);
					z.SetValueAndUnit(other.Z.GetValue(), other.Z.Unit);

					rX.SetValueAndUnit(other.RX.GetValue(), other.RX.Unit);
					rY.SetValueAndUnit(other.RY.GetValue(), other.RY.Unit);
					rZ.SetValueAndUnit(other.RZ.GetValue(), other.RZ.Unit);
				}
			}
			finally
			{
				cacheComponentEvents = false;
				OnChanged();
			}
		}

		///<summary>
		///Exclusive Add assigns the result of adding the corresponding components of the two arguments.
		///If either component is empty, then the component of the result is Number.EmptyValue.
		///Works exactly the same as the static ExclusiveAdd method.
		///</summary>
		public void Add(StagePosition other)
		{
			cacheComponentEvents = true;
			try
			{
				// This instance is both an operand and the result, so each component is read before it
				// is overwritten.
				ExclusiveAdd(this, other, this);
			}
			finally
			{
				cacheComponentEvents = false;
				OnChanged();
			}
		}

		///<summary>
		///Inclusive Add assigns the result of adding the corresponding components of the two arguments.
		///If either component is valid, but the other is Number.EmptyValue, then the valid value is asigned.
		///Works exactly the same as the static InclusiveAdd method.
		///</summary>
		public void InclusiveAdd(StagePosition other)
		{
			cacheComponentEvents = true;
			try
			{
				InclusiveAdd(this, other, this);
			}
			finally
			{
				cacheComponentEvents = false;
				OnChanged();
			}
		}

		///<summary>
		///Inclusive Add Assign assigns the result of adding the corresponding components of the two arguments,
		///which are assumed to be valid.
		///If either component is valid, but the other is Number.EmptyValue, then the valid value is asigned.
		///Works exactly the same as the static InclusiveAdd method.
		///</summary>
		public void InclusiveAddAssign(StagePosition other1, StagePosition other2)
		{
			cacheComponentEvents = true;
			try
			{
				// Both operands are read and only this instance is written; either operand may also be
				// this instance.
				InclusiveAdd(other1, other2, this);
			}
			finally
			{
				cacheComponentEvents = false;
				OnChanged();
			}
		}

		/// <summary>
		/// Exclusive Subtract assigns the result of subtracting the corresponding components of the two arguments.
		/// If either component is empty, then the component of the result is Number.EmptyValue.
		/// Works exactly the same as the static ExclusiveSubtract method.
		/// </summary>
		public void Subtract(StagePosition other)
		{
			cacheComponentEvents = true;
			try
			{
				ExclusiveSubtract(this, other, this);
			}
			finally
			{
				cacheComponentEvents = false;
				OnChanged();
			}
		}

		/// <summary>
		/// Inclusive Subtract assigns the result of subtracting the corresponding components of the two arguments.
		/// If either component is valid, but the other is Number.EmptyValue, then the valid value is assigned.
		/// Works exactly the same as the static InclusiveSubtract method.
		/// </summary>
		public void InclusiveSubtract(StagePosition other)
		{
			cacheComponentEvents = true;
			try
			{
				InclusiveSubtract(this, other, this);
			}
			finally
			{
				cacheComponentEvents = false;
				OnChanged();
			}
		}

		/// <summary>
		/// Inclusive SubtractAssign assigns the result of subtracting the corresponding components of the two arguments,
		/// which are assumed to be valid.
		/// If either component is valid, but the other is Number.EmptyValue, then the valid value is asigned.
		/// Works exactly the same as the static InclusiveSubtract method.
		/// </summary>
		public void InclusiveSubtractAssign(StagePosition other1, StagePosition other2)
		{
			cacheComponentEvents = true;
			try
			{
				InclusiveSubtract(other1, other2, this);
			}
			finally
			{
				cacheComponentEvents = false;
				OnChanged();
			}
		}

		/// <summary>
		/// The NaN seed is overwritten by all six initializers; each value is converted to mm or
		/// universal degrees whatever unit the component holds.
		/// </summary>
		public StagePositionStructure ToStructure()
		{
			return new StagePositionStructure(double.NaN)
				{
					X = x.GetValue(Unit.Mm),
					Y = y.GetValue(Unit.Mm),
					Z = z.GetValue(Unit.Mm),

                    RX = rX.GetValue(Unit.UniversalDegrees),
                    RY = rY.GetValue(Unit.UniversalDegrees),
                    RZ = rZ.GetValue(Unit.UniversalDegrees)
				};
		}
        #endregion Public Interface

		#region Protected
        /// <summary>
        /// Assigns the values of another instance to this instance but does not
        /// raise event notifications.
        /// </summary>
        /// <param name="other"></param>
        protected void AssignWithoutEvents(StagePosition other)
        {
            // Detaching the handlers means no component event reaches OnComponentChanged, so
            // nothing is raised and nothing is cached.
            UnregisterComponentEvents();

            try
            {
                if (other == null)
                {
                    x.SetValue(UnitNumberWithEvents.EmptyValue);
                    y.SetValue(UnitNumberWithEvents.EmptyValue);
                    z.SetValue(UnitNumberWithEvents.EmptyValue);

                    rX.SetValue(UnitNumberWithEvents.EmptyValue);
                    rY.SetValue(UnitNumberWithEvents.EmptyValue);
                    rZ.SetValue(UnitNumberWithEvents.EmptyValue);
                }
                else
                {
                    x.SetValueAndUnit(other.X.GetValue(), other.X.Unit);
                    y.SetValueAndUnit(other.Y.GetValue(), other.Y.Unit);
                    z.SetValueAndUnit(other.Z.GetValue(), other.Z.Unit);

                    rX.SetValueAndUnit(other.RX.GetValue(), other.RX.Unit);
                    rY.SetValueAndUnit(other.RY.GetValue(), other.RY.Unit);
                    rZ.SetValueAndUnit(other.RZ.GetValue(), other.RZ.Unit);
                }
            }

            finally
            {
                // In finally so the handlers are reattached even when a SetValue call throws;
                // only while Changed has listeners, as the event's accessors hook them.
                if (changedEventStorage != null)
                    RegisterComponentEvents();
            }
        }

		/// <summary>
		/// Maps the sending component to its axis name; a sender that is not one of the six is
		/// ignored.
		/// </summary>
		private void OnComponentChanged(object sender, UnitNumberEventArgs e)
		{
			string name = null;
			if (sender == x)
				name = NameX;
			else if (sender == y)
				name = NameY;
			else if (sender == z)
				name = NameZ;
			else if (sender == rX)
				name = NameRX;
			else if (sender == rY)
				name = NameRY;
			else if (sender == rZ)
				name = NameRZ;

			if (name == null)
				return;

			OnChanged(name, e);
		}

		private void RegisterComponentEvents()
		{
			x.Changed += componentChangeHandler;
			y.Changed += componentChangeHandler;
			z.Changed += componentChangeHandler;

			rX.Changed += componentChangeHandler;
			rY.Changed += componentChangeHandler;
			rZ.Changed += componentChangeHandler;
		}

		private void UnregisterComponentEvents()
		{
			x.Changed -= componentChangeHandler;
			y.Changed -= componentChangeHandler;
			z.Changed -= componentChangeHandler;

			rX.Changed -= componentChangeHandler;
			rY.Changed -= componentChangeHandler;
			rZ.Changed -= componentChangeHandler;
		}

		public event EventHandler<StagePositionEventArgs> Changed
		{
			add
			{
				// Handlers are hooked only when the first listener arrives.
				bool firstListener = changedEventStorage == null;
				changedEventStorage += value;
				if (firstListener)
					RegisterComponentEvents();
			}
			remove
			{
				// Unhooking happens only when removal takes the list from non-empty to empty;
				// removing from an already empty list does nothing.
				bool lastListener = changedEventStorage == null;
				changedEventStorage -= value;
				if (!lastListener && changedEventStorage == null)
					UnregisterComponentEvents();
			}
		}

		protected virtual void OnChanged(StagePositionEventArgs e)
		{
			if (changedEventStorage != null)
				changedEventStorage(this, e);
		}

		private void OnChanged(string name, UnitNumberEventArgs eventArgs)
		{
			// While caching, only the latest args for each axis are kept, and the order in which
			// axes first changed is preserved. Example: X, Y, then X again gives names {X, Y} with
			// X holding its second args.
			if (cacheComponentEvents)
			{
				// Many individual component changes could occur, resulting in the same event firing
				// repeatedly while this instance is being changed inside a method.
				// Post the event at the end of the method, instead.
				int i = cachedNames.IndexOf(name);
				if (i < 0)
				{
					cachedNames.Add(name);
					cachedEventArgs.Add(eventArgs);
				}
				else
				{
					cachedEventArgs[i] = eventArgs;
				}
			}
			else
			{
				// When not caching, every component change becomes its own single-axis event.
				StagePositionEventArgs e = new StagePositionEventArgs(
					new string[] { name },
					new UnitNumberEventArgs[] { eventArgs });
				OnChanged(e);
			}
		}

		// This method sends off an event based on stored component change events
		// Used by Assign and the arithmetic methods, in which individual address components
		// are separately changed, resulting in multiple individual component change events.
		// Handle those events by storing the change event data as we go then sending the combined
		// info in a single event raised when all address components are assigned
		private void OnChanged()
		{
			// If nothing changed during the batch, no event is raised.
			if (cachedNames.Count > 0)
			{
				string[] names = new string[cachedNames.Count];
				cachedNames.CopyTo(names);
				UnitNumberEventArgs[] eventArgs = new UnitNumberEventArgs[cachedEventArgs.Count];
				cachedEventArgs.CopyTo(eventArgs);
				// The lists are emptied before listeners run, so a listener that changes this
				// position starts a fresh batch.
				cachedNames.Clear();
				cachedEventArgs.Clear();
				StagePositionEventArgs e = new StagePositionEventArgs(names, eventArgs);
				OnChanged(e);
			}
		}
		#endregion Protected

		#region Private Data Members

		bool disposed = false;

        private UnitNumberWithEvents x;
        private UnitNumberWithEvents y;
        private UnitNumberWithEvents z;
        private UnitNumberWithEvents rX;
        private UnitNumberWithEvents rY;
        private UnitNumberWithEvents rZ;
		private bool cacheComponentEvents;

		private ArrayList cachedNames;
		private ArrayList cachedEventArgs;

		/// <summary>
		/// Handler for payload changes.
		/// Stored as a data member to make the add and remove event pairs
		/// less prone to error.
		/// </summary>
		private EventHandler<UnitNumberEventArgs> componentChangeHandler;

		private EventHandler<StagePositionEventArgs> changedEventStorage;

		#endregion Private Data Members

		#region static methods

		/// <summary>
		/// Equality compares values after converting to mm and universal degrees, so the same point
		/// in different units is equal. A component that is empty on both sides matches; empty on
		/// only one side does not.
		/// </summary>
		public static bool operator ==(StagePosition op1, StagePosition op2)
		{
			bool refEqual = object.ReferenceEquals(op1, op2);
			bool refNull1 = object.ReferenceEquals(null, op1);
			bool refNull2 = object.ReferenceEquals(null, op2);

			// The console lines only report when the value result differs from reference identity;
			// the returned value is unaffected.
			if (refNull1 && refNull2)
			{
				if (!refEqual)
					Console.WriteLine("Does not match object.ReferenceEquals");
				return true; // both null
			}
			if (refNull1 || refNull2)
			{
				if (refEqual)
					Console.WriteLine("Does not match object.ReferenceEquals");
				return false; // only one is null
			}

			StagePositionStructure a = op1.ToStructure();
			StagePositionStructure b = op2.ToStructure();

			double[] values1 = new double[]
				              	{
				              		a.X, a.Y, a.Z, a.RX, a.RY, a.RZ
				              	};
			double[] values2 = new double[]
				              	{
				              		b.X, b.Y, b.Z, b.RX, b.RY, b.RZ
				              	};
			for (int i = 0; i < values1.Length; ++i)
			{
				bool empty1 = StagePositionStructure.IsEmptyValue(values1[i]);
				bool empty2 = StagePositionStructure.IsEmptyValue(values2[i]);
				if (empty1 && empty2)
					continue;

				if (empty1 || empty2)
				{
					if (refEqual)
						Console.WriteLine("Does not match object.ReferenceEquals");
					return false;
				}

				if (values1[i] != values2[i])
				{
					if (refEqual)
						Console.WriteLine("Does not match object.ReferenceEquals");
					return false;
				}
			}
			if (!refEqual)
				Console.WriteLine("Does not match object.ReferenceEquals");
			return true;
		}

        public static bool operator !=(StagePosition op1, StagePosition op2)
        {
            return !(op1 == op2);
        }

        ///<summary>
        ///Exclusive Add assigns the result of adding the corresponding components of the two arguments.
        ///If either component is empty, then the component of the result is Number.EmptyValue.
        /// <seealso cref="StagePosition.ExclusiveAdd"/>
        ///</summary>
        public static StagePosition operator +(StagePosition op1, StagePosition op2)
        {
            // Operators return a new instance and leave both operands unchanged.
            if (null == op1)
                throw new ArgumentNullException("op1");
            if (null == op2)
                throw new ArgumentNullException("op2");

            StagePosition result = new StagePosition();
            StagePosition.ExclusiveAdd(op1, op2, result);
            return result;
        }

        /// <summary>
        /// Exclusive Subtract assigns the result of subtracting the corresponding components of the two arguments.
        /// If either component is empty, then the component of the result is Number.EmptyValue.
        /// <seealso cref="StagePosition.ExclusiveSubtract"/>
        /// </summary>
        public static StagePosition operator -(StagePosition op1, StagePosition op2)
        {
            if (null == op1)
                throw new ArgumentNullException("op1");
            if (null == op2)
                throw new ArgumentNullException("op2");

            StagePosition result = new StagePosition();
            StagePosition.ExclusiveSubtract(op1, op2, result);
            return result;
        }

		#endregion static methods

		#region static

        internal static void ExclusiveAdd(StagePosition op1, StagePosition op2, StagePosition result)
        {
            AddSubtractErrorCheck(op1, op2, result);
            UnitNumberWithEvents.ExclusiveAdd(op1.X, op2.X, result.X);
            UnitNumberWithEvents.ExclusiveAdd(op1.Y, op2.Y, result.Y);
            UnitNumberWithEvents.ExclusiveAdd(op1.Z, op2.Z, result.Z);

            UnitNumberWithEvents.ExclusiveAdd(op1.RX, op2.RX, result.RX);
            UnitNumberWithEvents.ExclusiveAdd(op1.RY, op2.RY, result.RY);
            UnitNumberWithEvents.ExclusiveAdd(op1.RZ, op2.RZ, result.RZ);
        }

        internal static void InclusiveAdd(StagePosition op1, StagePosition op2, StagePosition result)
        {
            AddSubtractErrorCheck(op1, op2, result);
            UnitNumberWithEvents.InclusiveAdd(op1.X, op2.X, result.X);
            UnitNumberWithEvents.InclusiveAdd(op1.Y, op2.Y, result.Y);
            UnitNumberWithEvents.InclusiveAdd(op1.Z, op2.Z, result.Z);

            UnitNumberWithEvents.InclusiveAdd(op1.RX, op2.RX, result.RX);
            UnitNumberWithEvents.InclusiveAdd(op1.RY, op2.RY, result.RY);
            UnitNumberWithEvents.InclusiveAdd(op1.RZ, op2.RZ, result.RZ);
        }

        internal static void ExclusiveSubtract(StagePosition op1, StagePosition op2, StagePosition result)
        {
            AddSubtractErrorCheck(op1, op2, result);
            UnitNumberWithEvents.ExclusiveSubtract(op1.X, op2.X, result.X);
            UnitNumberWithEvents.ExclusiveSubtract(op1.Y, op2.Y, result.Y);
            UnitNumberWithEvents.ExclusiveSubtract(op1.Z, op2.Z, result.Z);

            UnitNumberWithEvents.ExclusiveSubtract(op1.RX, op2.RX, result.RX);
            UnitNumberWithEvents.ExclusiveSubtract(op1.RY, op2.RY, result.RY);
            UnitNumberWithEvents.ExclusiveSubtract(op1.RZ, op2.RZ, result.RZ);
        }

        internal static void InclusiveSubtract(StagePosition op1, StagePosition op2, StagePosition result)
        {
            AddSubtractErrorCheck(op1, op2, result);
            UnitNumberWithEvents.InclusiveSubtract(op1.X, op2.X, result.X);
            UnitNumberWithEvents.InclusiveSubtract(op1.Y, op2.Y, result.Y);
            UnitNumberWithEvents.InclusiveSubtract(op1.Z, op2.Z, result.Z);

            UnitNumberWithEvents.InclusiveSubtract(op1.RX, op2.RX, result.RX);
            UnitNumberWithEvents.InclusiveSubtract(op1.RY, op2.RY, result.RY);
            UnitNumberWithEvents.InclusiveSubtract(op1.RZ, op2.RZ, result.RZ);
        }

        /// <summary>
        /// Checks each axis pair and the result with the component-level check, and adds the axis
        /// name to the error so callers can tell which axis failed. Example: a null on Y is
        /// reported with the parameter name ending in ".Y".
        /// </summary>
        internal static void AddSubtractErrorCheck(StagePosition op1, StagePosition op2, StagePosition result)
        {
            if (null == op1)
                throw new ArgumentNullException("op1");
            if (null == op2)
                throw new ArgumentNullException("op2");
            if (null == result)
                throw new ArgumentNullException("result");

            // The keys only label errors and order the checks. SortedList visits them in key
            // order, not axis order.
            SortedList<string, UnitNumberWithEvents[]> operandsByAxis = new SortedList<string, UnitNumberWithEvents[]>() {
                {NameX, new UnitNumberWithEvents[]{op1.X, op2.X, result.X}},
                {NameY, new UnitNumberWithEvents[]{op1.Y, op2.Y, result.Y}},
                {NameZ, new UnitNumberWithEvents[]{op1.Z, op2.Z, result.Z}},

                {NameRX, new UnitNumberWithEvents[]{op1.RX, op2.RX, result.RX}},
                {NameRY, new UnitNumberWithEvents[]{op1.RY, op2.RY, result.RY}},
                {NameRZ, new UnitNumberWithEvents[]{op1.RZ, op2.RZ, result.RZ}},
            };

            foreach(KeyValuePair<string, UnitNumberWithEvents[]> kvp in operandsByAxis)
            {
                string name = kvp.Key;
                UnitNumberWithEvents[] nums = kvp.Value;
                try
                {
                    UnitNumberWithEvents.AddSubtractErrorCheck(nums[0].InternalUnitNumber, nums[1].InternalUnitNumber, nums[2]);
                }
                catch (ArgumentNullException ex)
                {
                    throw new ArgumentNullException(ex.ParamName + "." + name);
                }
                catch (InvalidUnitException ex)
                {
                    // Rethrown with a localized message naming the axis; the original exception is
                    // kept as the inner exception.
                    string message = MotionResources.GetString("Ellalin.Metrology.Motion.Interfaces.Strings", "Motion.StagePositionCaughtInvalidOp_Name");
                    message = string.Format(System.Globalization.CultureInfo.CurrentCulture, message, name);
                    throw new InvalidUnitException(ex.InvalidUnit, ex.ValidUnits, message, ex);
                }
            }
        }

        /// <summary>
        /// Returns an inexact clone of this object
        /// </summary>
        /// <returns>an unspecified object</returns>
        public object Clone()
        {
            // Goes through Assign, so each component keeps the source's units. Event subscribers
            // are not copied.
            StagePosition clone = new StagePosition();
            clone.Assign(this);
            return clone;
        }

		#endregion static

		#region IDispose interface

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposeManagedResources)
		{
			// Guarded so that a second Dispose, or the finalizer after Dispose, does nothing.
			if (disposed)
				return;
			// Components are managed objects, so they are touched only on an explicit Dispose and
			// never from the finalizer.
			if (disposeManagedResources == true)
			{
				UnregisterComponentEvents();

				x.Dispose();
				y.Dispose();
				z.Dispose();
				rX.Dispose();
				rY.Dispose();
				rZ.Dispose();

				// The Addresses may have subscribers.  But that onus should not be on us.
				// We'll clear our local references, but not make an enumeration on
				// their dynamic references
				x = null;
				y = null;
				z = null;
				rX = null;
				rY = null;
				rZ = null;

				cachedNames = null;
				cachedEventArgs = null;
				componentChangeHandler = null;
				changedEventStorage = null;
			}
			disposed = true;
		}

        /// <summary>
        /// Destructor
        /// </summary>
		~StagePosition()
		{
			// Do not re-create Dispose clean-up code here.
			// Calling Dispose(false) is optimal in terms of
			// readability and maintainability.
			Dispose(false);
		}
        #endregion IDispose interface

		#region Overrides

		#region Equals for VSTS

		/// <summary>
		/// Override Equals method so that Rhino mocks VSTS Comparisons pass.
		/// Delegates to the "==" operator, which treats two empty positions as equal.
		/// </summary>
		/// <param name="obj">an object reference for comparison</param>
		/// <returns>true if all members equal, false otherwise</returns>
		public override bool Equals(object obj)
		{
			if(null == obj)
				return false;

			// A non-StagePosition object becomes null here, and == then returns false because this
			// is not null.
			StagePosition compare = obj as StagePosition;

			return this == compare;
		}

		/// <summary>
		/// Returns a string representation of this object
		/// </summary>
		/// <returns>object state as string</returns>
		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.CurrentCulture,
			                     "X:{0}; Y:{1}; Z:{2}; Rx:{3}; Ry:{4}; Rz:{5}", x, y, z, rX, rY, rZ);
		}

		/// <summary>
		/// Returns the hashcode for this instance as generated from the values in mm and universal
		/// degrees that == compares, so positions equal in different units hash alike.
		/// </summary>
		/// <returns>hash code in base 10</returns>
		public override int GetHashCode()
		{
			StagePositionStructure s = ToStructure();
			return HashCode.Combine(s.X, s.Y, s.Z, s.RX, s.RY, s.RZ);
		}
		#endregion Equals for VSTS

		#endregion Overrides
	}
}
