/*
 * Drives the Word-backed component and writer service through Module1, checking cursor coordinates
 * after each move. Each test replaces the shared myWord.Obj and opens a temporary text file, so
 * the tests sit in one xUnit collection, which keeps them from running in parallel. Component
 * builds a component block whose name string holds the document path and a listener pointing back
 * at it. Main is run with redirected console streams so its answers can be compared as text.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

/// <summary>
/// Tests in one collection run one after another, which matters because they share myWord.Obj.
/// </summary>
[Collection("Word")]
public unsafe class WordTests
{
    static string Document(string text)
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, text);
        return path;
    }

    // A component whose document name is name, and its listener.
    static WordRTC* Component(string name, out MyConfigUpdateParam* listener)
    {
        byte* rtc = (byte*)Module1.@new(35184);
        byte[] bytes = Encoding.UTF8.GetBytes(name);
        std.dj* text = (std.dj*)Module1.@new(8);
        // Allocates a string of the name's length filled with zero bytes at offset 35036, then
        // asks dsi for its character pointer so the UTF-8 name can be copied in.
        Module1.dsi(Module1.ced((std.bq*)(rtc + 35036), (uint)bytes.Length, 0), text);
        Marshal.Copy(bytes, 0, *(int*)text, bytes.Length);
        listener = (MyConfigUpdateParam*)Module1.@new(8);
        *(int*)((byte*)listener + 4) = (int)rtc;
        return (WordRTC*)rtc;
    }

    static (float, float) Position() => (Module1.CurrentCursorPositionX(null), Module1.CurrentCursorPositionY(null));

    [Fact]
    public void ConfigurationUpdateOpensTheNamedDocumentAndFinalizingClosesWord()
    {
        myWord.Obj = new myWord();
        WordRTC* rtc = Component(Document("first line\nsecond\n"), out MyConfigUpdateParam* listener);
        Module1.OnConfigUpdate(listener, null);
        Module1.GotoEnd(null, false);
        // The end of "second" is six characters of width 6 right of the 72 margin, one 12-point
        // line below the first.
        Assert.Equal((72f + 6 * 6, 72f + 12), Position());
        Module1.DestroyConfigUpdateParam(listener);

        Component("", out MyConfigUpdateParam* blankListener);
        Module1.OnConfigUpdate(blankListener, null);
        Module1.GotoEnd(null, false);
        // An empty name leaves an empty document, whose end is its start at the margin.
        Assert.Equal((72f, 72f), Position());

        Component("/nonexistent/missing.txt", out MyConfigUpdateParam* missingListener);
        Assert.ThrowsAny<IOException>(() => Module1.OnConfigUpdate(missingListener, null));

        Assert.Equal(RTC.ReturnCode_t.RTC_OK, Module1.des(rtc, 0));
        Assert.Equal(RTC.ReturnCode_t.RTC_OK, Module1.OnFinalize(rtc));
        // After finalizing Word is closed, so asking for the cursor throws.
        Assert.ThrowsAny<Exception>(() => Position());
    }

    [Fact]
    public void TheWriterServiceMovesTheSelectionOverTheLines()
    {
        myWord.Obj = new myWord();
        myWord.Obj.Open(Document("ab\r\ncdef\nghi"));
        Assert.Equal((72f, 72f), Position());
        Module1.GotoEndOfLine(null, false);
        // The line "ab" ends 2*6 right of the margin.
        Assert.Equal((84f, 72f), Position());
        Module1.GotoEnd(null, true);
        // End of the third line "ghi": 72+3*6 = 90 across, 72+2*12 = 96 down; "\r\n" and "\n" both
        // end a line.
        Assert.Equal((90f, 96f), Position());
        Module1.GotoStartOfLine(null, false);
        Assert.Equal((72f, 96f), Position());
        Module1.GotoStart(null, false);
        Assert.Equal((72f, 72f), Position());
        myWord.Obj.Close();
    }

    static (int, string, string) Run(string input, params string[] args)
    {
        TextReader stdin = Console.In;
        TextWriter stdout = Console.Out, stderr = Console.Error;
        var output = new StringWriter();
        var errors = new StringWriter();
        // The finally restores the real console streams even if Main throws, so later tests are
        // not left writing into these writers.
        try
        {
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            Console.SetError(errors);
            return (Module1.Main(args), output.ToString(), errors.ToString());
        }
        finally
        {
            Console.SetIn(stdin);
            Console.SetOut(stdout);
            Console.SetError(stderr);
        }
    }

    [Fact]
    public void MainDispatchesEachRequestToTheWriter()
    {
        string file = Document("one\ntwo two\nthree 333\n");
        // Each line is one request; only the position queries and the failing Paste print
        // anything.
        var (status, output, _) = Run("GotoEnd true\nCurrentCursorPositionX\nCurrentCursorPositionY\nGotoStartOfLine\nCurrentCursorPositionX\nGotoStart false\nGotoEndOfLine\nCurrentCursorPositionX\nPaste\n", file);
        Assert.Equal(0, status);
        // End of "three 333" is 72+9*6 = 126 on the third line at 96; the end of "one" is 72+3*6 =
        // 90; Paste answers BAD_OPERATION.
        Assert.Equal("126\n96\n72\n90\nBAD_OPERATION\n", output.Replace("\r\n", "\n"));

        // A missing file makes Main return 1, print nothing on output and name the file on the
        // error stream.
        var (failed, nothing, message) = Run("CurrentCursorPositionX\n", "/nonexistent/missing.txt");
        Assert.Equal(1, failed);
        Assert.Equal("", nothing);
        Assert.Contains("missing.txt", message);
    }
}
