/*
 * Opens the configuration sheet for a unit whose settings file the test writes, then changes
 * pages, edits, applies, closes and reopens it to see which settings stay. Run turns a
 * semicolon-separated script into lines after the opening command. Bytes builds the
 * space-separated byte lists the settings lines carry. Output is split on each sheet dump, so
 * piece n is the nth show.
 */
using System.IO;
using System.Linq;
using Xunit;

/// <summary>The configuration sheet's device-setting, OBD-II, RPM and SC1 pages (command 37337), run as the user would.</summary>
public class UnitPagesTests
{
    /// <summary>Runs the program on the actions with a unit whose settings file holds the lines; the sheet opens first.</summary>
    static string Run(string actions, params string[] unit)
    {
        // The settings file is deleted even when the run throws.
        string path = Path.GetTempFileName();
        File.WriteAllLines(path, unit);
        try { return Host.Run("command 37337\n" + actions.Replace(';', '\n') + "\n", path); }
        finally { File.Delete(path); }
    }

    /// <summary>
    /// The list has count bytes, zero except at the given positions; FirstOrDefault yields a zero
    /// value for any position not set.
    /// </summary>
    static string Bytes(int count, params (int At, int Value)[] set) =>
        string.Join(" ", Enumerable.Range(0, count).Select(i => set.FirstOrDefault(s => s.At == i).Value));

    [Fact]
    public void DeviceSettingPagesApplyToTheUnitAndTheLinkPageAsksOnADirtyFinish()
    {
        // Page 14 is applied, then a change on page 8 is left unapplied; leaving it for page 9
        // asks, and the queued yes saves it. Cancel (2) closes the sheet, and reopening shows what
        // the unit kept.
        string output = Run("page 14;select 1425 0;check 1402 1;show;click 1375;show;page 8;select 1629 2;answer yes;page 9;"
            + "click 2;command 37337;page 14;show;page 8;show");
        string[] shown = output.Split(new[] { "[window] CPropertySheet" }, System.StringSplitOptions.None);
        Assert.Contains("1375 button \"Apply\" enabled=1", shown[1]);
        // Checking 1402 leaves 1401 enabled and disables 1403.
        Assert.Contains("1401 check \"\" enabled=1", shown[1]);
        Assert.Contains("1403 check \"\" enabled=0", shown[1]);
        // After Apply the button stays disabled until the next change.
        Assert.Contains("1375 button \"Apply\" enabled=0", shown[2]);
        Assert.Contains("[message box] Apply the changes to the unit?", output);
        // After reopening, page 14 keeps its check and selection, and page 8 keeps the 1629 choice
        // saved on yes.
        Assert.Contains("1402 check \"\" enabled=1 checked=1", shown[3]);
        Assert.Contains("1425 combo \"\" enabled=1 checked=0 sel=0", shown[3]);
        Assert.Contains("1629 combo \"\" enabled=1 checked=0 sel=2", shown[4]);
    }

    [Fact]
    public void ObdPagesOfferTheSupportedPidsAndKeepChannelsOptionsAndEcu()
    {
        string output = Run("page 25;show;select 1382 1;check 1398 1;click 1375;page 24;select 1377 2;click 1375;page 31;show;"
            + "click 2;command 37337;page 25;show;page 24;show",
            "101: " + Bytes(70, (2, 0x10), (3, 0x10), (34, 12)), "106: " + Bytes(68, (3, 0x80), (32, 2), (33, 1)));
        string[] shown = output.Split(new[] { "[window] CPropertySheet" }, System.StringSplitOptions.None);
        // Page 25 offers none plus the two PIDs from the unit's data.
        Assert.Contains("1381 combo \"\" enabled=1 checked=0 sel=2 items=none|PID 4|PID 12", shown[1]);
        Assert.Contains("1377 combo \"\" enabled=1 checked=0 sel=1", shown[2]);
        Assert.Contains("1381 combo \"\" enabled=1 checked=0 sel=0 items=none|PID 1", shown[2]);
        // Here 1383 is disabled, while 1381 offers only none and PID 1.
        Assert.Contains("1383 combo \"\" enabled=0", shown[2]);
        Assert.Contains("1382 combo \"\" enabled=1 checked=0 sel=1 items=none|PID 4|PID 12", shown[3]);
        Assert.Contains("1398 check \"\" enabled=1 checked=1", shown[3]);
        // After reopening, the choices applied on pages 25 and 24 remain.
        Assert.Contains("1377 combo \"\" enabled=1 checked=0 sel=2", shown[4]);
    }

    [Fact]
    public void RpmPageKeepsTheModeWithItsCheckAndItsDialogsSetTheSensing()
    {
        // Checks 1181 and opens the three dialogs behind 1195, 1196 and 1197, changing 1264 in the
        // first; applying with 12321 then runs the progress windows.
        string output = Run("page 26;check 1181 1;show;click 1195;select 1264 2;close;click 1196;close;click 1197;close;click 12321;"
            + "click 2;command 37337;page 26;show;click 1195;show", "102: " + Bytes(16, (4, 1)));
        string[] shown = output.Split(new[] { "[window] CPropertySheet" }, System.StringSplitOptions.None);
        Assert.Contains("1190 combo \"\" enabled=1 checked=0 sel=1", shown[1]);
        Assert.Contains("12321 button \"Apply\" enabled=1", shown[1]);
        Assert.Contains("[open] CRPMProgress", output);
        Assert.Contains("[open] CProgrammingIndic", output);
        // After reopening, the check stays and 1191 shows selection 1.
        Assert.Contains("1181 check \"\" enabled=1 checked=1", shown[2]);
        Assert.Contains("1191 combo \"\" enabled=1 checked=0 sel=1", shown[2]);
        // Reopening the sensing dialog shows the saved 1264 choice.
        Assert.Contains("1264 combo \"\" enabled=1 checked=0 sel=2", output.Split(new[] { "[window] CRPMSensing" }, System.StringSplitOptions.None)[1]);
    }

    [Fact]
    public void BoostPageTracksChangesAndSavesOnYes()
    {
        // Checking 1401 enables Tables... and Apply, and clearing 1402 disables Tables.... The
        // changes are saved on yes when leaving for page 28. After reopening, a change to 1408 is
        // dropped on no, so it still reads 3.
        string output = Run("page 27;check 1401 1;show;check 1402 0;select 1408 3;select 1491 2;text 1492 150;show;answer yes;page 28;"
            + "click 2;command 37337;page 27;show;select 1408 1;answer no;page 28;click 1;command 37337;page 27;show");
        string[] shown = output.Split(new[] { "[window] CPropertySheet" }, System.StringSplitOptions.None);
        Assert.Contains("1437 button \"Tables...\" enabled=1", shown[1]);
        Assert.Contains("1514 button \"Apply\" enabled=1", shown[1]);
        Assert.Contains("1437 button \"Tables...\" enabled=0", shown[2]);
        Assert.Contains("[message box] Apply the changes to the unit?", output);
        Assert.Contains("1401 check \"\" enabled=1 checked=1", shown[3]);
        Assert.Contains("1402 check \"Boost on\" enabled=1 checked=0", shown[3]);
        Assert.Contains("1408 combo \"\" enabled=1 checked=0 sel=3", shown[3]);
        Assert.Contains("1491 combo \"\" enabled=1 checked=0 sel=2", shown[3]);
        Assert.Contains("1492 edit \"150\"", shown[3]);
        // The saved values reopen with Apply disabled, since nothing is pending.
        Assert.Contains("1514 button \"Apply\" enabled=0", shown[3]);
        Assert.Contains("1408 combo \"\" enabled=1 checked=0 sel=3", shown[4]);
    }
}
