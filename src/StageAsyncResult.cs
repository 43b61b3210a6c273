using System;
using System.Collections.Generic;
using System.Threading;

namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// An IAsyncResult for use in stage moves and interactions.  
    /// </summary>
    public class StageAsyncResult : IAsyncResult, IDisposable
    {
        #region fields
        /// <summary>
        /// Guards completed, completedSynchronously, waitHandle and the callback list; the move
        /// results are not covered by it.
        /// </summary>
        private readonly object lockObject = new object();
        private ManualResetEvent waitHandle;
        private bool completedSynchronously;
        private bool completed;
        // it is legal and possible for this to have more than one
        private readonly List<AsyncCallback> callbacks;
        private readonly object state;
        private MovedEventArgs moveResult;
        private readonly Dictionary<IAxisBase, MovedEventArgs> moveResultList;
        #endregion fields

        #region ctor
        /// <summary>
        /// ctor
        /// </summary>
        public StageAsyncResult(AsyncCallback callback, object state)
        {
            this.state = state;
            this.callbacks = new List<AsyncCallback>();
            // it is quite legal for a asynccallback to be null (it can go through and use the asyncwaithandle, for example)
            if (callback != null)
            {
                this.callbacks.Add(callback);
            }
            this.moveResultList = new Dictionary<IAxisBase, MovedEventArgs>();
        }
        #endregion ctor

        #region processing
        /// <summary>
        /// process the completion of an async motion.  if is sync is not valid 
        /// </summary>
        public void SyncProcess(bool sync)
        {
            AsyncCallback[] toRun;
            // Completion state and the wait handle are set under the same lock that
            // AsyncWaitHandle uses, so a handle created concurrently either starts signalled or
            // gets Set here; it is never left unsignalled after completion.
            lock (this.lockObject)
            {
                this.completed = true;
                this.completedSynchronously = sync;
                if (this.waitHandle != null)
                {
                    this.waitHandle.Set();
                }
                // A snapshot, so a callback that appends another does not break this loop; the
                // appended one runs at once in AppendCallback instead.
                toRun = this.callbacks.ToArray();
            }
            // Callbacks run outside the lock, on the thread that calls SyncProcess, so a
            // callback may read IsCompleted or AsyncWaitHandle without deadlocking.
            // this is probably not the world's finest hour, but it would seem there's no "better" way to do this
            // since AsyncCallback doesn't seem to have a "add"
            foreach (AsyncCallback cb in toRun)
            {
                // Every registered callback runs once per SyncProcess call; calling SyncProcess
                // twice runs each of them again.
                cb(this);
            }
        }

        #endregion processing

        #region IAsyncResult

        #region IAsyncResult members

        /// <summary>
        /// implementation of IAsyncResult.
        /// </summary>
        public object AsyncState
        {
            get { return this.state; }
        }

        /// <summary>
        /// Implements IAsyncResult,  The implementation of this method will be locked overall.  This is actually
        /// never used by the rest of this class, so i am not sure about problems in non-locked access.  
        /// </summary>
        public WaitHandle AsyncWaitHandle
        {
            get
            {
                lock (this.lockObject)
                {
                    // made by IAsyncResult implementation upon need for it
                    if (this.waitHandle == null)
                    {
                        // The handle is created lazily and starts signalled if the operation
                        // already completed, so a late waiter does not block.
                        this.waitHandle = new ManualResetEvent(this.completed);
                    }
                }
                // The handle is read outside the lock; once assigned it is never replaced, so the
                // returned reference is stable.
                return this.waitHandle;
            }
        }

        /// <summary>
        /// Implements IAsyncResult.
        /// </summary>
        public bool CompletedSynchronously
        {
            get { return this.completedSynchronously; }
        }

        /// <summary>
        /// Implements IAsyncResult.
        /// </summary>
        public bool IsCompleted
        {
            get { return this.completed; }
        }

        /// <summary>
        /// this class isn't marked as Sealed, so this allows for possible derivation
        /// </summary>
        /// <param name="disposeManaged">true when called from Dispose()</param>
        protected virtual void Dispose(bool  disposeManaged)
        {
            // Only the managed path closes the handle; from the finalizer the event object may
            // already have been finalized.
            if (disposeManaged)
            {
                if (this.waitHandle != null)
                {
                    this.waitHandle.Close();
                }
                // no other resources to collect
            }

        }

        #region IDisposable

        /// <summary>
        /// this will call Dispose(true), suppress finalization
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Destructor
        /// will call Dispose(false)
        /// </summary>
        ~StageAsyncResult()
        {
            this.Dispose(false);
        }
        
   
        #endregion IDisposable

        #endregion IAsyncResult members

        #endregion IAsyncResults

        #region properties
        /// <summary>
        /// if this method call was a move then there will be a moveResult
        /// this is primarily intended for internal use by children of this class
        /// </summary>
        public MovedEventArgs MoveResult
        {
            get
            {
                return this.moveResult;
            }
            set
            {
                this.moveResult = value;
            }
        }

        /// <summary>
        /// this is a list of moved results for individual axes. it will be empty to this is not the place 
        /// to probe for move result success-the moveResult from the <see cref="MoveResult"/> property
        /// is instructive enough for that.  this is provided for use by clients who need to monitor individual
        /// axis motion events when motion is done
        /// </summary>
        public Dictionary<IAxisBase, MovedEventArgs> AxisMoveResults
        {
            get { return this.moveResultList; }
        }

        #endregion properties


        #region public methods

        /// <summary>
        /// Appends a callback to this operation.  
        /// Do not keep non-existent callbacks on this list!
        /// </summary>
        /// <param name="callback">the callback to add</param>
        public void AppendCallback(AsyncCallback callback)
        {
            // Null and duplicate delegates are ignored, so the same callback cannot run twice for
            // one completion.
            bool runNow = false;
            lock (this.lockObject)
            {
                if ((callback != null) &&
                    !this.callbacks.Contains(callback))
                {
                    this.callbacks.Add(callback);
                    // if the operation has already completed, the new callback is called right away
                    runNow = this.completed;
                }
            }
            if (runNow)
            {
                // A callback added after completion runs at once on the caller's thread, so
                // late subscribers are not lost.
                callback(this);
            }
        }


        /// <summary>
        /// Adds a move result
        /// </summary>
        /// <param name="axis">the axis that moved</param>
        /// <param name="result">the result of the move</param>
        public void AddMoveResult(IAxisBase axis, MovedEventArgs result)
        {
            // Locks on the dictionary's own SyncRoot, so results from several axes can be added
            // from different threads.
            lock (((System.Collections.ICollection)this.moveResultList).SyncRoot)
            {
                // check for overwrite condition.  if this does
                // happen the motion that started this would be
                // corrupt?
                if (this.moveResultList.ContainsKey(axis))
                {
                    // A second result for the same axis replaces the first, so only the latest
                    // result per axis is kept.
                    this.moveResultList[axis] = result;
                }
                else
                {
                    this.moveResultList.Add(axis, result);
                }
            }
        }

        #endregion public methods

    }
}
