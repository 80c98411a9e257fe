/*
 * Creates error items of each severity. Error, Warning and Information only return the new item,
 * while Fatal stores its item, reports items read from the shared store through ErrorUtil.Complain
 * and then throws.
 */
using System;

namespace Vector.DaVinci.Workflow.ErrorHandling
{
    public static class ErrorRecordItemFactory
    {
        public static void Fatal(ErrorId id, object[] context)
        {
            ErrorRecordItem theFatalError = new ErrorRecordItem(id, Framework.Common.ErrorSeverityEnum.eFatal, context);
            ErrorRecordStore.Instance.Add(theFatalError);

            ErrorRecordItem aRecentError;
            // Reads store items until NextError gives null, something other than an
            // ErrorRecordItem, or an item of severity eNone; each non-null item, the eNone end
            // marker included, is passed to Complain.
            do
            {
                aRecentError = ErrorRecordStore.Instance.NextError() as ErrorRecordItem;
                if (aRecentError != null)
                {
                    Framework.Common.ErrorUtil.Complain(aRecentError.ToString(), "");
                }
            }
            while ((aRecentError != null) && (aRecentError.Severity != Framework.Common.ErrorSeverityEnum.eNone));

            // Fatal never returns normally; the exception message is the fatal item's own
            // rendering.
            throw new Exception(theFatalError.ToString());
        }

        public static ErrorRecordItem Error(ErrorId id, object[] context)
        {
            return new ErrorRecordItem(id, Framework.Common.ErrorSeverityEnum.eError, context);
        }

        public static ErrorRecordItem Warning(ErrorId id, object[] context)
        {
            return new ErrorRecordItem(id, Framework.Common.ErrorSeverityEnum.eWarning, context);
        }

        public static ErrorRecordItem Information(ErrorId id, object[] context)
        {
            return new ErrorRecordItem(id, Framework.Common.ErrorSeverityEnum.eInformation, context);
        }
    }
}
