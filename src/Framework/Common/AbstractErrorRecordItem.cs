using System;
using System.Globalization;

namespace Vector.DaVinci.Framework.Common
{
    /// <summary>
    /// One error message: its severity, the context objects it speaks of and its text.
    /// </summary>
    public abstract class AbstractErrorRecordItem
    {
        #region Constructor

        protected AbstractErrorRecordItem(ErrorSeverityEnum severity, object[] context, ErrorTextItem text)
        {
            Severity = severity;
            Context = context;
            Text = text;
        }

        #endregion

        #region Properties

        public ErrorSeverityEnum Severity { get; private set; }

        public object[] Context { get; private set; }

        public ErrorTextItem Text { get; private set; }

        #endregion

        #region Interface

        /// <summary>
        /// The name that a report shows for the context: the first context object as text, or an
        /// empty string when the array is empty or that object is null.
        /// </summary>
        public static String ExtractName(object[] context)
        {
            return context.Length == 0 ? String.Empty : Convert.ToString(context[0], CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
