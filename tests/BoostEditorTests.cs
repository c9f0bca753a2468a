/*
 * Drives the five boost-table editors through a scripted host session over a temporary settings
 * file. Run writes ten table lines built by Block, opens the chosen editor from the boost page,
 * plays the test's semicolon-separated actions and returns the host's text output. Tests assert on
 * the rendered windows, grids and buttons, splitting on "[window]" to tell shows apart. A close
 * followed by a reopen shows what the editor kept.
 */
using System.IO;
using System.Linq;
using Xunit;

/// <summary>The five boost-table editors, opened from the SC1 boost page (page 27, 1437) on the unit's tables.</summary>
public class BoostEditorTests
{
    /// <summary>A table block as the settings file's line under cmd: an axis, then five gears of duty (bytes), pressure (words) and percent (bytes).</summary>
    static string Block(int cmd, int[] axis, int[] duty, int pressure = 100, int percent = 5)
    {
        // Each axis value goes out as two bytes, low then high, so 1000 becomes 232 3; the 55 duty
        // bytes cycle through duty, so a one-element array fills every cell with it.
        var bytes = axis.SelectMany(v => new[] { v & 255, v >> 8 }).Concat(Enumerable.Range(0, 55).Select(i => duty[i % duty.Length]));
        // Blocks with cmd % 5 == 1, here 111 and 116, carry only axis and duty; the others add 55
        // pressure words whose high byte is written as 0, so pressure must stay under 256, then 55
        // percent bytes.
        if (cmd % 5 != 1) bytes = bytes.Concat(Enumerable.Repeat(new[] { pressure, 0 }, 55).SelectMany(p => p)).Concat(Enumerable.Repeat(percent, 55));
        return cmd + ": " + string.Join(" ", bytes);
    }

    static readonly int[] Rpm = Enumerable.Range(1, 11).Select(i => i * 1000).ToArray(), Tps = Enumerable.Range(0, 11).Select(i => i * 10).ToArray();
    static readonly int[] Duty = Enumerable.Range(0, 55).ToArray();

    /// <summary>The unit's tables (107 to 111) and factory tables (112 to 116); the page opens the editor of boost type N.</summary>
    static string Run(int type, string actions)
    {
        string path = Path.GetTempFileName();
        // Unit and factory blocks alternate for each type, 107 then 112 and so on; even types get
        // the RPM axis and odd types the TPS axis.
        File.WriteAllLines(path, Enumerable.Range(0, 5).SelectMany(t => new[]
        {
            Block(107 + t, t % 2 == 0 ? Rpm : Tps, Duty),
            Block(112 + t, t % 2 == 0 ? Rpm : Tps, new[] { 50 }, 200, 7),
        }));
        // The finally removes the temporary file even when the host run throws.
        try { return Host.Run($"command 37337\npage 27\ncheck 1401 1\nselect 1408 {type}\nclick 1437\n" + actions.Replace(';', '\n') + "\n", path); }
        finally { File.Delete(path); }
    }

    [Fact]
    public void EachEditorOpensFromTheBoostPageWithTheUnitsTables()
    {
        string output = Run(0, "show;close;select 1408 1;click 1437;show;close;select 1408 2;click 1437;show;close;select 1408 3;click 1437;show;close;select 1408 4;click 1437;show");
        Assert.Contains("[window] SC1DutyRpm \"Boost by Duty vs RPM Tables\"\n  dataGridViewDuty_rpm grid \"||||||||||\"\n    \"RPM\" 1000 2000", output);
        Assert.Contains("dataGridViewDuty_duty grid \"1000|2000|3000|4000|5000|6000|7000|8000|9000|10000|11000\"\n    \"Duty %\" 0 1 2 3", output);
        Assert.Contains("[window] SC1DutyTps \"Boost by Duty vs TPS Tables\"", output);
        Assert.Contains("dataGridViewDuty_cutPressure grid \"0|10|20|30|40|50|60|70|80|90|100\"\n    \"kPa\" 100 100", output);
        Assert.Contains("[window] SC1GearsRpm \"Boost By Gears vs RPM Tables\"", output);
        // Duty bytes 44 to 54 form the fifth row of eleven, so gear N shows bytes 11(N-1) through
        // 11N-1.
        Assert.Contains("    \"Gear 5\" 44 45 46 47 48 49 50 51 52 53 54\n", output);
        Assert.Contains("[window] SC1GearsTps \"Boost By Gears vs TPS Tables\"", output);
        Assert.Contains("[window] SC1pidGearsRpm \"Boost By PID vs RPM Tables\"", output);
        Assert.Contains("  dataGridViewPID_targetPressure grid \"1000|", output);
        Assert.Contains("buttonPID_program button \"Program\" enabled=0", output);
    }

    [Fact]
    public void AnEditChangesTheBlockAndOutOfRangeOrOutOfOrderValuesAreRefused()
    {
        // Only 55 in duty and 75 in TPS stick: 150 and abc are refused as duty, 35 would sit below
        // the 40 before it and 101 above the 70 after it.
        string output = Run(1, "cell duty 0 2 55;cell duty 0 3 150;cell duty 0 4 abc;cell tps 0 5 35;cell tps 0 6 101;cell tps 0 7 75;show;click Program;close;click 1437;show");
        // shown[0] is the text before the first window, so shown[1] and shown[2] are the two show
        // commands.
        string[] shown = output.Split(new[] { "[window]" }, System.StringSplitOptions.None);
        Assert.Contains("\"TPS %\" 0 10 20 30 40 50 60 75 80 90 100", shown[1]);
        Assert.Contains("dataGridViewDuty_duty grid \"0|10|20|30|40|50|60|75|80|90|100\"\n    \"Duty %\" 0 1 55 3 4 5", shown[1]);
        Assert.Contains("buttonDuty_program button \"Program\" enabled=1", shown[1]);
        Assert.Contains("\"Duty %\" 0 1 55 3 4 5", shown[2]);
        Assert.Contains("\"TPS %\" 0 10 20 30 40 50 60 75 80 90 100", shown[2]);
    }

    [Fact]
    public void CopyPasteAndCtrlUpDownStayWithinTheTpsBounds()
    {
        // Copies the block at rows 0 to 1 and columns 0 to 1 into rows 3 to 4 and columns 8 to 9,
        // raises TPS 90 and 100 with Ctrl+Up, lowers TPS 0 with Ctrl+Down, and raises the duty
        // cell holding 27 three times.
        string output = Run(3, "select duty 0 0 1 1;key 67 ctrl;select duty 3 8 4 9;key 86 ctrl;select tps 0 9 0 10;key 38 ctrl;select tps 0 0;key 40 ctrl;select duty 2 5;key 38 ctrl;key 38 ctrl;key 38 ctrl;show");
        // 100 cannot rise and 0 cannot fall, so only 90 becomes 91.
        Assert.Contains("\"TPS %\" 0 10 20 30 40 50 60 70 80 91 100", output);
        Assert.Contains("\"Gear 1\" 0 1 2 3 4 5 6", output);
        Assert.Contains("\"Gear 3\" 22 23 24 25 26 30 28", output);
        Assert.Contains("\"Gear 4\" 33 34 35 36 37 38 39 40 0 1 43", output);
        Assert.Contains("\"Gear 5\" 44 45 46 47 48 49 50 51 11 12 54", output);
        Assert.Contains("buttonGears_program button \"Program\" enabled=1", output);
    }

    [Fact]
    public void FactoryDefaultsReloadsTheUnitsFactoryTables()
    {
        string output = Run(0, "click Factory Defaults;show");
        Assert.Contains("\"Duty %\" 50 50 50", output);
        Assert.Contains("\"kPa\" 200 200", output);
        Assert.Contains("\"Cut %\" 7 7", output);
        Assert.Contains("buttonDuty_program button \"Program\" enabled=1", output);
    }

    [Fact]
    public void ProgramWritesTheUnitAndClosingAsksAndProgramsOnlyOnYes()
    {
        // Each answer line precedes the close whose message box it answers; no drops the
        // unprogrammed 66, yes keeps 55 beside the 77 programmed earlier.
        string output = Run(2, "cell duty 1 1 77;click Program;cell duty 1 2 66;answer no;close;click 1437;show;cell duty 1 3 55;answer yes;close;click 1437;show");
        string[] shown = output.Split(new[] { "[window]" }, System.StringSplitOptions.None);
        Assert.Equal(2, output.Split(new[] { "[message box] Apply the changes to the unit?" }, System.StringSplitOptions.None).Length - 1);
        Assert.Contains("\"Gear 2\" 11 77 13 14", shown[1]);
        Assert.Contains("\"Gear 2\" 11 77 13 55", shown[2]);
    }
}
