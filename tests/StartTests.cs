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

        output = output.Replace("\r", "");
        Assert.StartsWith("[open] CSersimDlg\n[window] CSersimDlg \"Sersim - not connected\"\n  menu 37007 \"File/Connect or disconnect\"\n", output);
        Assert.Contains("\n  menu 37192 \"View/Allow full screen\" checked\n", output);
        Assert.Contains("button37007=on \"Connect or disconnect\" button37008=on \"Record\"", output);
        Assert.EndsWith("[close] CSersimDlg 2\n", output);
        Assert.Equal(0, process.ExitCode);
    }
}
