/*
 * Dequeues error items in arrival order; an empty queue yields an undefined item with severity
 * eNone, which callers treat as the end marker.
 */
using Vector.DaVinci.Framework.Common;

namespace Vector.DaVinci.Workflow.ErrorHandling
{
    public sealed class ErrorRecord : AbstractErrorRecord
    {
        public override AbstractErrorRecordItem NextItem()
        {
            if (Items.Count > 0)
            {
                return Items.Dequeue();
            }

            return new ErrorRecordItem(ErrorId.eUndefined, ErrorSeverityEnum.eNone, null);
        }
    }
}
