namespace Vector.DaVinci.Framework.Common
{
    /// <summary>
    /// Keeps error items in three records, one for errors (fatal ones included), one for warnings
    /// and one for informations.
    /// </summary>
    public abstract class AbstractErrorRecordStore
    {
        #region Associations

        private readonly AbstractErrorRecord m_errors;
        private readonly AbstractErrorRecord m_warnings;
        private readonly AbstractErrorRecord m_informations;

        #endregion

        #region Constructor

        protected AbstractErrorRecordStore(AbstractErrorRecord errors, AbstractErrorRecord warnings, AbstractErrorRecord informations)
        {
            m_errors = errors;
            m_warnings = warnings;
            m_informations = informations;
        }

        #endregion

        #region Interface

        /// <summary>
        /// How many items wait in the errors record.
        /// </summary>
        public int NumberOfErrors
        {
            get
            {
                return m_errors.Items.Count;
            }
        }

        /// <summary>
        /// Puts the item into the record of its severity; an eNone item goes nowhere.
        /// </summary>
        public void Add(AbstractErrorRecordItem item)
        {
            switch (item.Severity)
            {
                case ErrorSeverityEnum.eFatal:
                case ErrorSeverityEnum.eError:
                    m_errors.Items.Enqueue(item);
                    break;
                case ErrorSeverityEnum.eWarning:
                    m_warnings.Items.Enqueue(item);
                    break;
                case ErrorSeverityEnum.eInformation:
                    m_informations.Items.Enqueue(item);
                    break;
            }
        }

        /// <summary>
        /// The oldest waiting error, or the errors record's end marker when none waits.
        /// </summary>
        public AbstractErrorRecordItem NextError()
        {
            return m_errors.NextItem();
        }

        #endregion
    }
}
