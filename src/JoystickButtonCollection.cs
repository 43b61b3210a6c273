using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using Ellalin.Metrology.Common.Collections;

namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// A collection of joystick buttons
    /// </summary>
    public class JoystickButtonCollection : CollectionBaseWithEvents, IList<IJoystickButton>
    {

        /// <summary>
        /// Allows key lookup for buttons
        /// </summary>
        /// <param name="key">the key of the button</param>
        /// <returns>the button with the key, or null</returns>
        public IJoystickButton this[object key]
        {
            get
            {
                // A null key never matches, even a button whose Key is null.
                if (object.ReferenceEquals(null, key))
                {
                    return null;
                }

                foreach (IJoystickButton button in this.List)
                {
                    // Buttons with a null Key are skipped; the first button whose Key equals the
                    // lookup key wins, so duplicate keys shadow later buttons.
                    if (!object.ReferenceEquals(null, button.Key) &&
                        button.Key.Equals(key))
                    {
                        return button;
                    }

                }
                // Returns null instead of throwing when no button matches.
                return null;
            }
        }

        #region IList<IJoystickButton> Members
        /// <summary>
        /// Returns the index of the item, or -1 if not found.
        /// </summary>
        public int IndexOf(IJoystickButton item)
        {
            return this.List.IndexOf(item);
        }

        /// <summary>
        /// Inserts the item at index
        /// </summary>
        public void Insert(int index, IJoystickButton item)
        {
            this.List.Insert(index, item);
        }

        /// <summary>
        /// Gets or sets the button at index
        /// </summary>
        public IJoystickButton this[int index]
        {
            get
            {
                // The as cast turns a stored item of another type into null instead of throwing.
                return this.List[index] as IJoystickButton;
            }
            set
            {
                // Unlike AxisBaseCollection, no validation override exists here, so any object,
                // including null or a duplicate, can be stored.
                this.List[index] = value;
            }
        }

        #endregion

        #region ICollection<IJoystickButton> Members

        /// <summary>
        /// Adds the item
        /// </summary>
        public void Add(IJoystickButton item)
        {
            this.List.Add(item);
        }

        /// <summary>
        /// Indicates whether the collection contains the item
        /// </summary>
        public bool Contains(IJoystickButton item)
        {
            return this.List.Contains(item);
        }

        /// <summary>
        /// Copies the items to array, starting at arrayIndex
        /// </summary>
        public void CopyTo(IJoystickButton[] array, int arrayIndex)
        {
            if (object.ReferenceEquals(null, array))
            {
                throw new ArgumentNullException("array");
            }

            // Only an index exactly equal to the array length is rejected here, when there is
            // something to copy; other out-of-range values are left to the underlying CopyTo.
            if (arrayIndex.Equals(array.Length) && this.Count > 0)
            {
                string msg = MotionResources.GetString(
                      "Ellalin.Metrology.Motion.Interfaces.Strings", 
                      "Motion.EqualsArrayLength");
                throw new ArgumentException(msg, "arrayIndex");
            }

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
        public bool Remove(IJoystickButton item)
        {
            if (!this.List.Contains(item))
            {
                return false;
            }

            this.List.Remove(item);
            return true;
        }

        /// <summary>
        /// Returns a typed enumerator over the buttons
        /// </summary>
        public IEnumerator<IJoystickButton> GetEnumerator()
        {
            return new EnumeratorWrapper(this.List.GetEnumerator());
        }

        #endregion


        /// <summary>
        /// constructor
        /// </summary>
        public JoystickButtonCollection(): base()
        { }

        #region EnumeratorWrapper class

        /// <summary>
        /// A no-generics IEnumerator wrap around the IEnumerator of the List.
        /// </summary>
        private class EnumeratorWrapper : IEnumerator<IJoystickButton>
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

            #region IEnumerator<IJoystickButton> Members

            /// <summary>
            /// Implementation of IEnumerator<IJoystickButton>.Current.  Should
            /// only be called by a foreach.
            /// </summary>
            public IJoystickButton Current
            {
                // Yields null for any stored item that is not an IJoystickButton.
                get { return this.wrap.Current as IJoystickButton; }
            }

            /// <summary>
            /// Implements IDisposable.Dispose()
            /// </summary>
            public void Dispose()
            {
                // nothing to dispose
                GC.SuppressFinalize(this);
            }


            #endregion IEnumerator<IJoystickButton> Members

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
    }
}
