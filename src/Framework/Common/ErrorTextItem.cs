using System;

namespace Vector.DaVinci.Framework.Common
{
    /// <summary>
    /// The message text registered for an error id, with its advice.
    /// </summary>
    public sealed class ErrorTextItem
    {
        #region Constructor

        public ErrorTextItem(String text, String advice)
        {
            Text = text;
            Advice = advice;
        }

        /// <summary>
        /// Copies another item, so a copy can be changed without touching the original.
        /// </summary>
        public ErrorTextItem(ErrorTextItem other)
            : this(other.Text, other.Advice)
        {
        }

        #endregion

        #region Properties

        public String Text { get; set; }

        public String Advice { get; set; }

        #endregion
    }
}
