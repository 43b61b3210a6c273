using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

using Ellalin.Metrology.Common.Collections;
using Ellalin.Metrology.Instrument.Interfaces.Component;

namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// A collection for IMotionAxisBase objects
    /// </summary>
    public class AxisBaseCollection : CollectionBaseWithEvents, IList<IAxisBase>
    {
        /// <summary>
        /// ctor
        /// </summary>
        public AxisBaseCollection()
        {}


        /// <summary>
        /// ctor
        /// </summary>
        public AxisBaseCollection(IEnumerable<IAxisBase> collection)
        {
            // A null source is rejected; every element then goes through Add, so the duplicate and
            // type checks in OnInsert apply during construction too.
            if (collection == null)
            {
                throw new ArgumentNullException("collection");
            }

            foreach (IAxisBase b in collection)
            {
                this.Add(b);
            }
        }

        #region IList<IAxisBase> Members

        /// <summary>
        /// implements IList
        /// </summary>
        /// <param name="index">index of the axis</param>
        /// <returns>the axis at index</returns>
        public IAxisBase this[int index]
        {
            get
            {
                // The cast cannot fail for stored items, because OnValidate and OnInsert admit
                // only IAxisBase values.
                return (IAxisBase)this.List[index];
            }
            set
            {
                // A set runs OnSet, which rejects a new axis whose DeviceIdString already belongs
                // to another item.
                this.List[index] = value;
            }
        }


        /// <summary>
        /// Indicates whether the collection contains the item
        /// </summary>
        public bool Contains(IAxisBase item)
        {
            return this.List.Contains(item);
        }

        /// <summary>
        /// copies the contents of this AxisCollection to destination
        /// this will allow the copying of axes that do not already exist in destination
        /// </summary>
        /// <param name="destination">the collection to copy to</param>
        /// <param name="index">Index to insert copy at (0 does the full copy)</param>
        /// <exception cref="ArgumentNullException">If destination is null.</exception>
        /// <exception cref="ArgumentOutOfRangeException">If index is less than 0.</exception>
        /// <exception cref="ArgumentException">If destination contains the axes of this AxisCollection</exception>
        public void CopyTo(AxisBaseCollection destination, int index)
        {
            if (destination == null)
            {
                throw new ArgumentNullException("destination");
            }

            // Only the lower bound is checked here; an index above destination.Count fails later
            // inside Insert.
            if (index < 0)
            {
                string msg = MotionResources.GetString(
                      "Ellalin.Metrology.Motion.Interfaces.Strings",
                      "Motion.CannotBeLessThanZero");
                throw new ArgumentOutOfRangeException("index", index, msg);
            }

            // check to assure that none of the the axes in this collection
            // already exist in destination
            foreach (IAxisBase axis in destination)
            {
                // Axes are compared by DeviceIdString, not by reference, so two distinct objects
                // with the same id count as the same axis.
                if (this.ContainsAxis(axis.DeviceIdString))
                {
                    // collection.AxisAlreadyInCollection_DeviceIdString=Axis {0} is already in the collection.
                    string msg = MotionResources.GetString(
                      "Ellalin.Metrology.Motion.Interfaces.Strings",
                      "Motion.AxisAlreadyInCollection_DeviceIdString");
                    msg = String.Format(CultureInfo.CurrentCulture, msg, axis.DeviceIdString);
                    // The check runs before any insert, so a conflict leaves destination
                    // unchanged.
                    throw new ArgumentException(msg, "destination");
                }
            }

            // if we got here, then we didn't throw, so go ahead and
            // do the copy.  Walk backwards and do Insert so that
            // we preserve the order in this.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                // Inserting from the last item down at a fixed index keeps the source order; for
                // example, A,B,C copied at index 1 into X,Y gives X,A,B,C,Y.
                destination.Insert(index, this[i]);
            }
        }

        /// <summary>
        /// Returns the index of the item, or -1 if not found.
        /// </summary>
        public int IndexOf(IAxisBase item)
        {
            return this.List.IndexOf(item);
        }

        /// <summary>
        /// Returns the index of the item whose IDeviceIdString matches
        /// the given deviceSid. If item is not found, returns -1.
        /// </summary>
        /// <param name="deviceSid">String to match on.</param>
        /// <returns>Index of the item matching deviceSid or -1 if not found.</returns>
        public int IndexOf(string deviceSid)
        {
            for (int i = 0; i < this.List.Count; i++)
            {
                IAxisBase obj = (IAxisBase)this.List[i];
                // String equality is ordinal and case-sensitive; a null deviceSid matches only an
                // axis whose id is also null.
                if (obj.DeviceIdString == deviceSid)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the index of the axis whose DeviceIdString matches that of value, or -1 if not found.
        /// </summary>
        public int IndexOfMatchingAxis(IHardwareDevice value)
        {
            if (value != null)
            {
                string deviceSid = value.DeviceIdString;
                foreach (IAxisBase axis in List)
                {
                    if (axis.DeviceIdString == deviceSid)
                    {
                        // Returns the position by reference lookup of the matched axis, giving the
                        // same index as the loop position.
                        return this.IndexOf(axis);
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Inserts the item at index
        /// </summary>
        public void Insert(int index, IAxisBase item)
        {
            this.List.Insert(index, item);
        }


        #endregion IList<IAxisBase> Members

        #region CollectionBase overrides

        /// <summary>
        /// Validates the value and rejects axes already in the collection
        /// </summary>
        protected override void OnInsert(int index, object value)
        {
            DoValidation(value, "value");

            // Validation runs first, so the cast is guaranteed to succeed.
            string deviceSid = ((IAxisBase)value).DeviceIdString;
            // Cannot have two instances of axes in the same collection.
            if (this.ContainsAxis(deviceSid))
            {
                // collection.AxisAlreadyInCollection_DeviceIdString=Axis {0} is already in the collection.
                string msg = MotionResources.GetString(
                      "Ellalin.Metrology.Motion.Interfaces.Strings",
                      "Motion.AxisAlreadyInCollection_DeviceIdString");
                msg = String.Format(CultureInfo.CurrentCulture, msg, deviceSid);
                throw new ArgumentException(msg, "value");
            }
        }

        /// <summary>
        /// Validates the value
        /// </summary>
        protected override void OnRemove(int index, object value)
        {
            //nothing additional to do, base class will clean up after itself
            DoValidation(value, "value");
        }

        /// <summary>
        /// Validates the new value and rejects axes already in the collection
        /// </summary>
        protected override void OnSet(int index, object oldValue, object newValue)
        {
            DoValidation(newValue, "newValue");

            // We need to determine if this set will cause multiple instances of the 
            // same axes in this collection.

            string deviceSidOld = ((IAxisBase)oldValue).DeviceIdString;
            string deviceSidNew = ((IAxisBase)newValue).DeviceIdString;

            // Sets are allowed as long as we aren't trying to set an axis to
            // itself (oldValue = newValue).
            if (deviceSidOld != deviceSidNew)
            {
                // It the newValue is already in our list, we have multiple
                // instances in our list.
                if (this.ContainsAxis(deviceSidNew))
                {
                    // collection.AxisAlreadyInCollection_DeviceIdString=Axis {0} is already in the
                    // collection.
                    string msg = MotionResources.GetString(
                          "Ellalin.Metrology.Motion.Interfaces.Strings",
                          "Motion.AxisAlreadyInCollection_DeviceIdString");
                    msg = String.Format(CultureInfo.CurrentCulture, msg, deviceSidNew);
                    throw new ArgumentException(msg, "newValue");
                }
            }
        }

        /// <summary>
        /// Validates the value
        /// </summary>
        protected override void OnValidate(object value)
        {
            DoValidation(value, "value");
        }

        #endregion CollectionBase overrides

        #region private/helper methods
        /// <summary>
        /// Common validation called by most of the methods in this class.
        /// </summary>
        /// <param name="value">Value passed into a CollectionBase</param>
        /// <param name="name">Name of the parameter passed to the CollectionBase</param>
        /// <exception cref="ArgumentNullException">If value is null.</exception>
        /// <exception cref="ArgumentException">If value is not an IAxisBase.</exception>
        private static void DoValidation(object value, string name)
        {
            // ReferenceEquals avoids any user-defined equality operator on the value.
            if (Object.ReferenceEquals(null, value))
            {
                // value can not be null
                throw new ArgumentNullException(name);
            }

            if (!(value is IAxisBase))
            {
                // value must be an axis
                throw new ArgumentException(name + " must be of type IAxisBase.");
            }
        }

        /// <summary>
        /// Indicates whether or not the given value is in the collection.
        /// </summary>
        /// <param name="axisId">The IHardwareDevice.DeviceIdString to check for in the collection.</param>
        /// <returns>True if collection contains axis with given DeviceIdString, otherwise false.</returns>
        private bool ContainsAxis(string axisId)
        {
            // The collection by design will not allow more than one instance of
            // a particular axis because IAxisBase is an IHardwareDevice.
            // Otherwise, we'd have to uniquely identify IAxisBase.
            bool contains = false;
            // A linear scan, so each insert or set is O(n) in the collection size.
            foreach (IAxisBase axis in this.List)
            {
                if (axis.DeviceIdString == axisId)
                {
                    contains = true;
                    break;
                }
            }

            return contains;
        }

        #endregion private methods


        #region ICollection<IAxisBase> Members

        /// <summary>
        /// Adds the item
        /// </summary>
        public void Add(IAxisBase item)
        {
            this.List.Add(item);
        }

        /// <summary>
        /// Copies the items to array, starting at arrayIndex
        /// </summary>
        public void CopyTo(IAxisBase[] array, int arrayIndex)
        {
            this.List.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Always false
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Removes the item; returns false if it was not in the collection
        /// </summary>
        public bool Remove(IAxisBase item)
        {
            // The Contains check lets this return false instead of removing nothing silently.
            if (!this.List.Contains(item))
            {
                return false;
            }

            this.List.Remove(item);
            return true;
        }

        /// <summary>
        /// Returns a typed enumerator over the axes
        /// </summary>
        public IEnumerator<IAxisBase> GetEnumerator()
        {
            // Wraps the non-generic enumerator; modifying the collection while enumerating
            // invalidates it as the underlying list does.
            return new EnumeratorWrapper(this.List.GetEnumerator());
        }

        #region EnumeratorWrapper class

        /// <summary>
        /// A no-generics IEnumerator wrap around the IEnumerator of the List.
        /// </summary>
        private class EnumeratorWrapper : IEnumerator<IAxisBase>
        {

            private readonly IEnumerator wrap;

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="wrap">The IEnumerator of the List to wrap around.</param>
            public EnumeratorWrapper(IEnumerator wrap)
            {
                if (wrap == null)
                {
                    throw new ArgumentNullException("wrap");
                }
                this.wrap = wrap;
            }

            #region IEnumerator<IAxisBase> Members

            /// <summary>
            /// Implementation of IEnumerator<IAxisBase>.Current.  Should
            /// only be called by a foreach.
            /// </summary>
            public IAxisBase Current
            {
                // Items are always IAxisBase, so the as cast never yields null for a stored item.
                get { return this.wrap.Current as IAxisBase; }
            }

            /// <summary>
            /// Implements IDisposable.Dispose()
            /// </summary>
            public void Dispose()
            {
                // nothing to dispose
                GC.SuppressFinalize(this);
            }


            #endregion IEnumerator<IAxisBase> Members

            #region IEnumerator Members

            /// <summary>
            /// Implements IEnumerator.Current.
            /// </summary>
            object IEnumerator.Current
            {
                get
                {
                    return this.Current;
                }
            }

            /// <summary>
            /// Implements IEnumerator.MoveNext()
            /// </summary>
            public bool MoveNext()
            {
                return this.wrap.MoveNext();
            }

            /// <summary>
            /// Implements IEnumerator.Reset()
            /// </summary>
            public void Reset()
            {
                this.wrap.Reset();
            }

            #endregion IEnumerator Members
        }

        #endregion EnumeratorWrapper class
        #endregion ICollection<IAxisBase> Members
    }
}
