/*
 * Carries a finished operation's outcome to event handlers: a success flag and an exception, both
 * set by the constructor and exposed through read-only properties.
 */
using System;

namespace App.Grids
{
    internal sealed class OperationCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// Internal and not readonly, so code in the same assembly can still change these after
        /// construction.
        /// </summary>
        internal bool succeeded;
        internal Exception fault;

        /// <summary>
        /// Stores both values as given, without checking that they agree.
        /// </summary>
        public OperationCompletedEventArgs(bool succeeded, Exception fault)
        {
            this.succeeded = succeeded;
            this.fault = fault;
        }

        public bool Succeeded
        {
            get
            {
                return this.succeeded;
            }
        }

        public Exception Fault
        {
            get
            {
                return this.fault;
            }
        }
    }
}
