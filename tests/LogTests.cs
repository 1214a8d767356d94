using System;
using System.IO;
using System.Text;
using Log;
using Xunit;

// Jobs L1 (LogWriter) and L2 (LogForm).
public class LogTests
{
    [Fact]
    public void EachWriteFormAppendsItsEntryToTheLogFile()
    {
        string path = Path.GetTempFileName();
        LogWriter.Path = path;
        LogWriter.Write("plain text");
        LogWriter.Write("Title", "body");
        LogWriter.Write(LogType.Error, "bad filter");
        LogWriter.Write(LogType.Infomation, "started");
        LogWriter.Write(true, "numbered");

        // Every entry starts with this marker, so splitting on it gives one piece per Write call:
        // five calls, five pieces.
        string[] entries = File.ReadAllText(path, Encoding.Default).Split(new[] { "NetAnalzyer日志记录 " }, StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal(5, entries.Length);
        // The first line of each entry ends in " >>>" and CRLF; what follows depends on the
        // overload.
        Assert.All(entries, e => Assert.Matches(@"^\S.* >>>\r\n", e));
        Assert.Contains(">>>\r\nplain text\r\n", entries[0]);
        // The titled and typed forms end their lines with a bare LF, while the plain and numbered
        // forms use CRLF.
        Assert.Contains(">>>\r\n================\n---Title---\nbody\n", entries[1]);
        Assert.Contains(">>>\r\n>>错误:bad filter\n", entries[2]);
        Assert.Contains(">>>\r\n>>信息:started\n", entries[3]);
        Assert.Matches(@">>>\r\n\d+>>numbered\r\n", entries[4]);
    }

    [Fact]
    public void WithoutPathTheLogGoesToTodaysFile()
    {
        // With a null path the writer uses a yyyyMMdd.txt file in the working directory.
        LogWriter.Path = null;
        LogWriter.Write("today");
        string today = DateTime.Now.ToString("yyyyMMdd") + ".txt";
        Assert.Contains("today", File.ReadAllText(today, Encoding.Default));
        File.Delete(today);
    }

    [Fact]
    public void CreaLogtDirMakesTheFolderOrGivesEmpty()
    {
        string dir = Path.Combine(Path.GetTempPath(), "logdir-" + Guid.NewGuid().ToString("N"));
        Assert.Equal(dir, LogWriter.CreaLogtDir(dir));
        Assert.True(Directory.Exists(dir));
        Assert.Equal("", LogWriter.CreaLogtDir(""));
        // A folder under an existing file cannot be made, so the result is an empty string, not an
        // exception.
        Assert.Equal("", LogWriter.CreaLogtDir(Path.Combine(Path.GetTempFileName(), "under-a-file")));
    }

    [Fact]
    public void LogFormWritesAndReadsTheConsole()
    {
        TextWriter oldOut = Console.Out;
        TextReader oldIn = Console.In;
        var output = new StringWriter();
        try
        {
            LogForm.StartLogForm();
            // The console is swapped after the form starts, so Write and Read below go through
            // these streams.
            Console.SetOut(output);
            Console.SetIn(new StringReader("typed line\n"));
            LogForm.Write("hello");
            Assert.Equal("typed line", LogForm.Read());
            // At end of input Read gives null, as Console.ReadLine does.
            Assert.Null(LogForm.Read());
            LogForm.StopLogForm();
        }
        finally
        {
            // Restored in finally so a failed assertion does not leave later tests writing into
            // the StringWriter.
            Console.SetOut(oldOut);
            Console.SetIn(oldIn);
        }
        Assert.Equal("hello" + Environment.NewLine, output.ToString());
    }
}
