using System;
using System.IO;
using System.Threading;

/// <summary>
/// Acts as the user on the program's dialogs inside the test process: the actions are queued
/// before DoModal, as the start's input would bring them, and the printed lines are kept.
/// </summary>
static class Host
{
    static Host() => Module1.inputThread = new Thread(() => { });

    internal static unsafe T* New<T>() where T : unmanaged => (T*)Module1.@new((uint)sizeof(T));

    internal static unsafe sbyte* Text(string text) => Module1.ArenaString(text);

    /// <summary>Starts the program with the user's input (and the unit's settings file); what it printed.</summary>
    internal static string Run(string input, string unitFile = null)
    {
        var start = new System.Diagnostics.ProcessStartInfo("mono", "\"" + typeof(Module1).Assembly.Location + "\"")
        {
            RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false,
        };
        if (unitFile != null) start.EnvironmentVariables["SERSIM_UNIT"] = unitFile;
        using var process = System.Diagnostics.Process.Start(start);
        process.StandardInput.Write(input);
        process.StandardInput.Close();
        string output = process.StandardOutput.ReadToEnd();
        Xunit.Assert.True(process.WaitForExit(30000));
        Xunit.Assert.Equal(0, process.ExitCode);
        return output.Replace("\r", "");
    }

    /// <summary>
    /// Runs DoModal on the dialog with the user's actions, each a line of input or code to run in
    /// the dialog's message loop; returns its result and what it printed.
    /// </summary>
    internal static unsafe (int Result, string Output) Modal(void* dialog, params object[] actions)
    {
        foreach (object action in actions) Module1.events.Add(action);
        var output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try { return (Module1.DoModal((CDialog*)dialog), output.ToString().Replace("\r", "")); }
        finally { Console.SetOut(console); }
    }
}
