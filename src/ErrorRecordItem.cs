/*
 * Builds one error message from an id, a severity and context values, taking its wording from
 * ErrorTextRegistry at construction. ToString renders it as a severity tag, the id's enum name, an
 * optional context name and the registered text filled from the context, always with the invariant
 * culture. An item with severity eNone renders as an empty string.
 */
using System;
using System.Text;
using Vector.DaVinci.Framework.Common;
using System.Globalization;

namespace Vector.DaVinci.Workflow.ErrorHandling
{
    public sealed class ErrorRecordItem : AbstractErrorRecordItem
    {
        public ErrorRecordItem (ErrorId id, ErrorSeverityEnum sev, object[] context) : 
            base (sev, context, ErrorTextRegistry.Instance.Item(id))
        {
            // The id is kept only so its enum name, such as "P1008", can be printed at the head of
            // the body.
            Id = id;
        }

        private ErrorId Id { get; set; }

        private string ToString(IFormatProvider formatter)
        {
            String result = "";

            // Items with severity eNone, like the end marker from ErrorRecord.NextItem, render as
            // "". Example: a warning for P1008 with context {"a.arxml"} and no extracted name
            // gives "[Warning] P1008 - Input file does not exist: a.arxml".
            if (Severity != ErrorSeverityEnum.eNone)
            {
                StringBuilder prefix = new StringBuilder();

                // Any severity not listed here gets no tag.
                switch (Severity)
                {
                    case ErrorSeverityEnum.eFatal:
                        prefix.Append("[FatalError] ");
                        break;
                    case ErrorSeverityEnum.eError:
                        prefix.Append("[Error] ");
                        break;
                    case ErrorSeverityEnum.eWarning:
                        prefix.Append("[Warning] ");
                        break;
                    case ErrorSeverityEnum.eInformation:
                        prefix.Append("[Information] ");
                        break;
                }

                StringBuilder body = new StringBuilder();

                body.Append(Id.ToString());
                body.Append(@" -");

                if (Context != null)
                {
                    String name = AbstractErrorRecordItem.ExtractName(Context);
                    if (!String.IsNullOrEmpty(name))
                    {
                        body.AppendFormat(formatter, " (Context: {0}) ", name);
                    }
                }

                // The context fills the registered text's placeholders such as {0}; a null context
                // leaves the text as it is.
                body.AppendFormat(@" {0}", Context == null ? Text.Text : String.Format(formatter, Text.Text, Context));

                if (!String.IsNullOrEmpty(Text.Advice))
                {
                    // Advice is added only when it is non-empty, and every entry in the
                    // registry has empty advice.
                    body.AppendFormat(formatter, "/ {0} ", Text.Advice);
                }

                result = prefix.ToString() + body.ToString();
            }

            return result;
        }

        public override String ToString()
        {
            return ToString(CultureInfo.InvariantCulture);
        }
    }
}
