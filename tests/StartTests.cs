using System.Diagnostics;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartOpensTheMainDialogShowsItAndEndsCleanlyAtEndOfInput()
    {
        var start = new ProcessStartInfo("mono", "\"" + typeof(Module1).Assembly.Location + "\"")
        {
            RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false,
        };
        using var process = Process.Start(start);
        process.StandardInput.WriteLine("show");
        process.StandardInput.Close();
        string output = process.StandardOutput.ReadToEnd();
        Assert.True(process.WaitForExit(30000));

        Assert.Equal("[open] CSersimDlg\n[window] CSersimDlg \"\"\n[close] CSersimDlg 2\n", output.Replace("\r", ""));
        Assert.Equal(0, process.ExitCode);
    }
}
