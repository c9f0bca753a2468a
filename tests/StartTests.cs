/*
 * Running with only a show opens the main dialog and dumps its title, menus and toolbar buttons;
 * when the input runs out, the dialog closes with result 2.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void StartOpensTheMainDialogShowsItAndEndsCleanlyAtEndOfInput()
    {
        string output = Host.Run("show\n");

        Assert.StartsWith("[open] CSersimDlg\n[window] CSersimDlg \"Sersim - not connected\"\n  menu 37009 \"File/Connect or disconnect\"\n", output);
        Assert.Contains("\n  menu 37192 \"View/Allow full screen\" checked\n", output);
        Assert.Contains("button37007=on \"Record\" button37008=on \"Stop recording\" button37009=on \"Connect or disconnect\"", output);
        Assert.EndsWith("[close] CSersimDlg 2\n", output);
    }
}
