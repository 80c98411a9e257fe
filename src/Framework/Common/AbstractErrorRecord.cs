using System.Collections.Generic;

namespace Vector.DaVinci.Framework.Common
{
    /// <summary>
    /// A queue of error items, read one at a time through NextItem.
    /// </summary>
    public abstract class AbstractErrorRecord
    {
        #region Associations

        /// <summary>
        /// The waiting items, oldest first; the store enqueues into it.
        /// </summary>
        protected internal Queue<AbstractErrorRecordItem> Items { get; } = new Queue<AbstractErrorRecordItem>();

        #endregion

        #region Interface

        public abstract AbstractErrorRecordItem NextItem();

        #endregion
    }
}
