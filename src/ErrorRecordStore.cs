/*
 * Holds the single shared store, built over three ErrorRecord queues, and lets callers stop with
 * an exception once any errors have been counted.
 */
using System;
using Vector.DaVinci.Framework.Common;

namespace Vector.DaVinci.Workflow.ErrorHandling
{
    public sealed class ErrorRecordStore : AbstractErrorRecordStore
    {
        static ErrorRecordStore m_instance = new ErrorRecordStore();

        private ErrorRecordStore()
            : base(new ErrorRecord(), new ErrorRecord(), new ErrorRecord())
        {
        }

        public static ErrorRecordStore Instance
        {
            get
            {
                return m_instance ?? (m_instance = new ErrorRecordStore ());
            }
        }

        public void CheckPossibleExitPoint()
        {
            // Throws a plain Exception with no message when NumberOfErrors exceeds zero.
            if (NumberOfErrors > 0)
            {
                throw new Exception();
            }
        }
    }
}
