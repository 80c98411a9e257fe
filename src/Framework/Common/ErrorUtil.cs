using System;

namespace Vector.DaVinci.Framework.Common
{
    public static class ErrorUtil
    {
        /// <summary>
        /// Writes the message as a line to standard error. A console line has no place for the
        /// caption, so it is not written.
        /// </summary>
        public static void Complain(String message, String caption)
        {
            Console.Error.WriteLine(message);
        }
    }
}
