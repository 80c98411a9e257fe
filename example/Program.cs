/*
 * Checks that every argument names an existing file. A missing file is queued as an error in the
 * shared store. After the loop, the checkpoint throws if any error was queued. The handler then
 * writes each pending error to standard error and returns 1.
 */
using System;
using System.IO;
using Vector.DaVinci.Framework.Common;
using Vector.DaVinci.Workflow.ErrorHandling;

/// <summary>
/// Checks that each argument names an existing file, reporting through the error-handling library.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        try
        {
            if (args.Length == 0)
            {
                ErrorRecordItemFactory.Fatal(ErrorId.P1001, new object[] { "no input file given" });
            }

            foreach (string name in args)
            {
                if (!File.Exists(name))
                {
                    ErrorRecordStore.Instance.Add(ErrorRecordItemFactory.Error(ErrorId.P1008, new object[] { name }));
                }
            }

            ErrorRecordStore.Instance.CheckPossibleExitPoint();
            return 0;
        }
        catch (Exception)
        {
            AbstractErrorRecordItem pending;
            // The loop stops at the end marker, whose severity is eNone, so it runs until the
            // errors record is empty.
            while ((pending = ErrorRecordStore.Instance.NextError()).Severity != ErrorSeverityEnum.eNone)
            {
                ErrorUtil.Complain(pending.ToString(), "");
            }
            return 1;
        }
    }
}
