/*
 * Tests several parts of the error handling: the text registry, how items render as report lines,
 * how the store routes items by severity and keeps them in order, the exit checkpoint, and Fatal's
 * output. All of these go through the shared ErrorRecordStore.Instance. Each test that touches the
 * store calls DrainErrors first, so that items left by another test can't change its counts or
 * order.
 */
using System;
using System.IO;
using Vector.DaVinci.Framework.Common;
using Vector.DaVinci.Workflow.ErrorHandling;
using Xunit;

/// <summary>
/// One class, so the tests that share ErrorRecordStore.Instance and standard error never run at once.
/// </summary>
public class ErrorHandlingTests
{
    /// <summary>
    /// Reads from the errors record only, so any warnings and informations stay queued. It stops at
    /// the end marker with severity eNone.
    /// </summary>
    private static void DrainErrors()
    {
        while (ErrorRecordStore.Instance.NextError().Severity != ErrorSeverityEnum.eNone)
        {
        }
    }

    [Fact]
    public void LooksUpTheTextOfAnId()
    {
        Assert.Equal("Input file does not exist: {0}", ErrorTextRegistry.Instance.Item(ErrorId.P1008).Text);

        ErrorTextItem undefined = ErrorTextRegistry.Instance.Item(ErrorId.eUndefined);
        Assert.Equal("", undefined.Text);
        Assert.Equal("", undefined.Advice);

        // Setting Text on a looked-up item does not change what a later lookup of the same id
        // returns.
        ErrorTextRegistry.Instance.Item(ErrorId.P1008).Text = "changed";
        Assert.Equal("Input file does not exist: {0}", ErrorTextRegistry.Instance.Item(ErrorId.P1008).Text);
    }

    [Fact]
    public void RendersAnItemAsAReportLine()
    {
        // The line has the form "[Severity] Id - (Context: name)  text", with the name put in
        // place of {0}. Note the two spaces after the parenthesis.
        Assert.Equal("[Error] P1008 - (Context: in.arxml)  Input file does not exist: in.arxml",
            ErrorRecordItemFactory.Error(ErrorId.P1008, new object[] { "in.arxml" }).ToString());
        Assert.Equal("[Warning] S1001 - (Context: w)  w", ErrorRecordItemFactory.Warning(ErrorId.S1001, new object[] { "w" }).ToString());
        Assert.Equal("[Information] P1011 - Malformed filename of user variable definition file",
            ErrorRecordItemFactory.Information(ErrorId.P1011, null).ToString());
        // The end marker from a fresh record renders as an empty string.
        Assert.Equal("", new ErrorRecord().NextItem().ToString());
    }

    [Fact]
    public void ShowsNoContextPartWithoutAName()
    {
        // An empty context array gives ExtractName an empty name, so the Context part is left out.
        Assert.Equal("[Error] P1011 - Malformed filename of user variable definition file",
            ErrorRecordItemFactory.Error(ErrorId.P1011, new object[0]).ToString());
        // A null first context object also gives an empty name. S1001's text shows only the
        // context value, so the line ends right after the dash.
        Assert.Equal("[Error] S1001 - ", ErrorRecordItemFactory.Error(ErrorId.S1001, new object[] { null }).ToString());
    }

    [Fact]
    public void StoreReadsBackOnlyTheErrorsInOrder()
    {
        DrainErrors();
        ErrorRecordItem error = ErrorRecordItemFactory.Error(ErrorId.P1008, new object[] { "a" });
        ErrorRecordItem fatal = new ErrorRecordItem(ErrorId.P1006, ErrorSeverityEnum.eFatal, new object[] { "b" });
        ErrorRecordStore.Instance.Add(error);
        ErrorRecordStore.Instance.Add(ErrorRecordItemFactory.Warning(ErrorId.P1008, new object[] { "c" }));
        ErrorRecordStore.Instance.Add(fatal);

        // The warning goes to the warnings record, so only two items count here. The fatal item
        // keeps its place after the error.
        Assert.Equal(2, ErrorRecordStore.Instance.NumberOfErrors);
        Assert.Same(error, ErrorRecordStore.Instance.NextError());
        Assert.Same(fatal, ErrorRecordStore.Instance.NextError());
        Assert.Equal(ErrorSeverityEnum.eNone, ErrorRecordStore.Instance.NextError().Severity);
    }

    [Fact]
    public void CheckpointThrowsOnlyOnceAnErrorIsRecorded()
    {
        DrainErrors();
        ErrorRecordStore.Instance.Add(ErrorRecordItemFactory.Warning(ErrorId.P1008, new object[] { "a" }));
        ErrorRecordStore.Instance.Add(ErrorRecordItemFactory.Information(ErrorId.P1008, new object[] { "b" }));
        // Warnings and informations alone do not make the checkpoint throw.
        ErrorRecordStore.Instance.CheckPossibleExitPoint();

        ErrorRecordStore.Instance.Add(ErrorRecordItemFactory.Error(ErrorId.P1008, new object[] { "c" }));
        Assert.Throws<Exception>(() => ErrorRecordStore.Instance.CheckPossibleExitPoint());
        // Drained again so the error queued here cannot make a later test's checkpoint throw.
        DrainErrors();
    }

    [Fact]
    public void FatalWritesThePendingErrorsAndThrows()
    {
        DrainErrors();
        ErrorRecordItem pending = ErrorRecordItemFactory.Error(ErrorId.P1008, new object[] { "in.arxml" });
        ErrorRecordStore.Instance.Add(pending);
        // Fatal severity renders as FatalError, and the exception message is this same line.
        const string fatalLine = "[FatalError] P1006 - (Context: boom)  Runtime error: boom";

        // Standard error is captured in a StringWriter. The finally block restores it even when an
        // assertion fails.
        TextWriter stderr = Console.Error;
        StringWriter written = new StringWriter();
        Console.SetError(written);
        try
        {
            Exception thrown = Assert.Throws<Exception>(() => ErrorRecordItemFactory.Fatal(ErrorId.P1006, new object[] { "boom" }));
            Assert.Equal(fatalLine, thrown.Message);
        }
        finally
        {
            Console.SetError(stderr);
        }

        // The end marker that closes Fatal's loop renders as "" and adds an empty line after these.
        Assert.StartsWith(pending + Environment.NewLine + fatalLine + Environment.NewLine, written.ToString());
        // Fatal empties the errors record as it writes the pending items out.
        Assert.Equal(0, ErrorRecordStore.Instance.NumberOfErrors);
    }
}
