/*
 * Drives the meter setup, tool tip, small dialogs, wizard page, player, graph print and profile
 * manager through Host, which replays scripted commands, clicks, keys and selections and records
 * each shown window as text. Several tests build objects with Host.New and write their fields by
 * byte offset before opening them, so the offsets in the writes and asserts must match the layouts
 * the program uses. Script lines run in order. Each "show" dumps the current window, so splitting
 * the output on "[window]" gives one piece per show, with piece 0 holding what came before the
 * first show.
 */
using System;
using System.IO;
using Xunit;

/// <summary>The dialogs and windows of Module1.MetersAndSetupDialogs.cs, opened as their openers will and used through the host.</summary>
public unsafe class SetupDialogTests
{
    [Fact]
    public void MeterSetupListsTheUnitsChannelsFollowsTypeAndFlagsAndMakesTheFlaggedOnesMeters()
    {
        // The unit's settings file holds one value per input; the meter later shows the second
        // line, 2000, for Input 2.
        string unit = Path.GetTempFileName();
        File.WriteAllText(unit, "100\n2000\n8000\n");
        // Connects (37009), waits, opens the meter setup (35200), flags a row with 1361, clicks
        // 1251 and picks Input 2 in 1255; Enter then closes the setup, and command 35201 reopens
        // it.
        string output = Host.Run("command 37009\nwait 600\ncommand 35200\nshow\nclick 1361\nclick 1251\nselect 1255 1\nshow\n"
            + "key 13\nwait 300\nshow\ncommand 35201\nshow\n", unit);
        File.Delete(unit);

        // Piece 1 is the untouched setup, piece 2 follows the edits and also holds the close
        // record, piece 3 is the meter window and piece 4 is the reopened setup.
        string[] shown = output.Split(new[] { "[window]" }, StringSplitOptions.None);
        // OK starts disabled while nothing is flagged; piece 2 shows it enabled once 1361 is
        // checked.
        Assert.Contains("  1 button \"OK\" enabled=0", shown[1]);
        Assert.Contains("1255 combo \"\" enabled=1 checked=0 sel=0 items=Input 1|Input 2|Input 3\n", shown[1]);
        Assert.Contains("1361 check \"\" enabled=1 checked=0 sel=-1\n", shown[1]);
        Assert.Contains("  1 button \"OK\" enabled=1", shown[2]);
        Assert.Contains("1361 check \"\" enabled=1 checked=1 sel=-1 hidden", shown[2]);
        // Enter ended the setup with result 1, and after that the flagged input appears as a meter
        // window.
        Assert.Contains("[close] CMetersetup 1", shown[2]);
        // Window 1700 is the meter; its title joins the input name with the unit's value for that
        // input.
        Assert.Contains("  1700 window \"Input 2 2000\"", shown[3]);
        Assert.Contains("  1 button \"OK\" enabled=1", shown[4]);
        // The reopened setup keeps Input 2 selected.
        Assert.Contains("sel=1 items=Input 1|Input 2|Input 3\n", shown[4]);
    }

    [Fact]
    public void ToolTipTakesNewTextShowsOnHoverAndHidesOnLeave()
    {
        // The tool tip has no window until the first hover, so the handle reads null before any
        // message.
        var tip = Module1.MtrToolTipConstructor(Host.New<CMtrToolTip>());
        var msg = (tagMSG*)Module1.malloc((uint)sizeof(tagMSG));
        Module1.MtrToolTipSetText(tip, Host.Text("12.5 V"));
        Assert.Equal(0, ((CWnd*)tip)->m_hWnd == null ? 0 : 1);

        // 673 is WM_MOUSEHOVER; passing it through les creates and shows the window with the text
        // set so far.
        msg->message = 673;
        Module1.les(tip, msg);
        Wnd window = Module1.FindWnd(((CWnd*)tip)->m_hWnd);
        Assert.Equal(("12.5 V", true), (window.Text, window.Visible));
        // While the tip is shown, new text goes straight to the window.
        Module1.MtrToolTipSetText(tip, Host.Text("13.0 V"));
        Assert.Equal("13.0 V", window.Text);

        // 675 is WM_MOUSELEAVE, which hides the window; text set after that no longer reaches it,
        // so it still reads 13.0 V.
        msg->message = 675;
        Module1.les(tip, msg);
        Assert.False(window.Visible);
        Module1.MtrToolTipSetText(tip, Host.Text("14.1 V"));
        Assert.Equal("13.0 V", window.Text);
    }

    [Fact]
    public void SmallDialogsStoreTheUsersChoices()
    {
        // The click sequence leaves 1 in the int at byte 152 of the calculator.
        var calc = Module1.MiniCalcConstructor(Host.New<CMiniCalc>());
        Host.Modal(calc, "click 1401", "click 1404", "click 1403", "close");
        Assert.Equal(1, *(int*)((byte*)calc + 152));

        // Nogauges lists the channels of rtlog: each channel pointer sits in the int array
        // starting at byte 4 of the log, with the channel name at byte 12 of the channel.
        Module1.rtlog = Host.New<CLogClass>();
        foreach (int slot in new[] { 0, 1 })
        {
            var channel = Host.New<CChannelclass>();
            Module1.CopyAnsi(slot == 0 ? "AFR" : "EGT", (sbyte*)((byte*)channel + 12), 112);
            *(int*)((byte*)Module1.rtlog + 4 + slot * 4) = (int)channel;
        }
        // Enter on list row 1 returns 1 and copies that channel's name, EGT, to byte 156; clicking
        // 1209 also returns 1 but leaves the name empty.
        var pick = Module1.NogaugesConstructor(Host.New<CNogauges>(), 1);
        Assert.Equal(1, Host.Modal(pick, "select 1208 1", "key 13").Result);
        Assert.Equal("EGT", Module1.AnsiString((sbyte*)((byte*)pick + 156)));
        Assert.Equal(1, Host.Modal(pick, "click 1209").Result);
        Assert.Equal("", Module1.AnsiString((sbyte*)((byte*)pick + 156)));

        // After Enter, the typed name is kept in the CString at byte 148.
        var name = Module1.OverlaynameConstructor(Host.New<COverlayname>());
        Assert.Equal(1, Host.Modal(name, "text 1313 Track day", "key 13").Result);
        Assert.Equal("Track day", Module1.AnsiString((sbyte*)((ATL.CString*)((byte*)name + 148))->m_pszData));

        var trigger = Module1.TriggerConstructor(Host.New<CRTTrigger>());
        // Clicking 1168 after 1167 leaves only 1168 checked, and the int at byte 188 ends as 1.
        string output = Host.Modal(trigger, "click 1167", "click 1168", "click 1170", "show", "close").Output;
        Assert.Contains("1167 check \"\" enabled=1 checked=0", output);
        Assert.Contains("1168 check \"\" enabled=1 checked=1", output);
        Assert.Equal(1, *(int*)((byte*)trigger + 188));

        // Escape (27) ends the print progress with 2 and sets the global printstopped; it is
        // cleared first because globals persist between tests.
        Module1.printstopped = 0;
        Assert.Equal(2, Host.Modal(Module1.PrintProgressConstructor(Host.New<PrintProgress>()), "key 27").Result);
        Assert.Equal(1, Module1.printstopped);
    }

    [Fact]
    public void WizardPageFromItsFactoryHandsCheck1375ToTheWizard()
    {
        // The wizard page's runtime class reports CPropertyPage as its base.
        Assert.Equal("CPropertyPage", Module1.AnsiString(Module1.MTSWizardGetBaseClass()->m_lpszClassName));
        // The wizard opens CMTSWizard as a page; checking 1375 there sets the int at byte 476 of
        // the wizard itself.
        var wizard = Module1.ChanwizardConstructor(Host.New<CChanwizard>(), null);
        string output = Host.Modal(wizard, "check 1375 1", "show", "close").Output;
        Assert.Contains("[open] CMTSWizard\n", output);
        Assert.Contains("  [window] CMTSWizard \"\"\n    1375 check \"\" enabled=1 checked=1", output);
        Assert.Equal(1, *(int*)((byte*)wizard + 476));
    }

    [Fact]
    public void PlayerStepsTogglesSelectsByArrowKeysAndKeepsItsMinimumSize()
    {
        // There are four accelerators of 6 bytes each: left, right and up arrows are plain, and
        // down has fVirt 8 (FCONTROL), so only Ctrl+Down maps to ID_DOWN.
        var keys = (tagACCEL*)Module1.malloc(4 * 6);
        keys[0] = new tagACCEL { key = 37, cmd = (ushort)CPlayer.ID_LEFT };
        keys[1] = new tagACCEL { key = 39, cmd = (ushort)CPlayer.ID_RIGHT };
        keys[2] = new tagACCEL { fVirt = 8, key = 40, cmd = (ushort)CPlayer.ID_DOWN };
        keys[3] = new tagACCEL { key = 38, cmd = (ushort)CPlayer.ID_UP };
        // The global table is set before the player is built so the player's key handling can
        // translate these keys.
        Module1.hAccelSim = Module1.CreateAcceleratorTableA(keys, 4);
        var player = Module1.PlayerConstructor(Host.New<CPlayer>());
        var rect = (tagRECT*)Module1.malloc(16);
        *rect = new tagRECT { left = 100, top = 50, right = 250, bottom = 400 };

        // Toggles 1412 and 1414, steps with the arrows and Ctrl+Down, then sends WM_SIZING (0x214)
        // with edge 2 (right) on a 150 by 350 rectangle.
        string output = Host.Modal(player, "click 1412", "key 39", "key 39", "key 37", "key 40", "key 40 ctrl", "click 1414",
            (Action)(() => Module1.SendMessageA(((CWnd*)player)->m_hWnd, 0x214, 2, (int)rect)), "show", "click 1411", "close").Output;

        Assert.Contains("1412 check \"\" enabled=1 checked=1", output);
        Assert.Contains("1414 check \"\" enabled=1 checked=1", output);
        Assert.Equal((0, 0, 1), (*(int*)((byte*)player + 716), *(int*)((byte*)player + 708), *(int*)((byte*)player + 728)));
        // The right edge moves from 250 to 326, which is a minimum width of 226; the bottom stays
        // at 400.
        Assert.Equal((326, 400), (rect->right, rect->bottom));

        // Selecting sample 5 sets the ints at 708 and 716 to 5, sets 1060 to 1 and clears 712.
        Module1.PlayerSelectSample(player, 5);
        Assert.Equal((5, 5, 1, 0), (*(int*)((byte*)player + 708), *(int*)((byte*)player + 716), *(int*)((byte*)player + 1060), *(int*)((byte*)player + 712)));
    }

    [Fact]
    public void GraphPrintKeepsItsRadioPairAndExclusiveOptions()
    {
        var print = Module1.GraphPrintConstructor(Host.New<CGraphPrint>());
        // Only the first show is captured: after 1135, 1120 and 2009 it has 1135 and 2009 checked
        // and 1120 cleared. The later clicks on 1134 and 1120 are seen only through the ints at
        // 2928, 2936 and 2944.
        string output = Host.Modal(print, "click 1135", "click 1120", "click 2009", "show", "click 1134", "click 1120", "close").Output;
        Assert.Contains("1120 check \"\" enabled=1 checked=0", output);
        Assert.Contains("1134 check \"\" enabled=1 checked=0", output);
        Assert.Contains("1135 check \"\" enabled=1 checked=1", output);
        Assert.Contains("2009 check \"\" enabled=1 checked=1", output);
        Assert.Equal((0, 1, 0), (*(int*)((byte*)print + 2928), *(int*)((byte*)print + 2936), *(int*)((byte*)print + 2944)));
    }

    [Fact]
    public void ProfilesWrittenToAFileComeBackSortedInTheManagersList()
    {
        // A unique name keeps parallel runs from sharing the file.
        string path = Path.Combine(Path.GetTempPath(), "profiles-" + Guid.NewGuid() + ".bin");
        _iobuf* file = Module1.fopen(Host.Text(path), Host.Text("wb"));
        foreach (string name in new[] { "beta", "Alpha" })
        {
            // Each record is 40 bytes: its size as the first int, then the name in up to 36 bytes.
            var prof = (CHANPROFILE*)Module1.malloc(40);
            *(int*)prof = 40;
            Module1.CopyAnsi(name, (sbyte*)prof + 4, 36);
            // Writing succeeds with a null manager and returns 1.
            Assert.Equal(1, Module1.ProfManagerWriteProfile(null, prof, file));
        }
        Module1.fclose(file);

        var manager = Module1.ProfManagerConstructor(Host.New<CProfManager>());
        // The manager reads its profiles from the path stored at byte 668, a 260-byte buffer.
        Module1.CopyAnsi(path, (sbyte*)((byte*)manager + 668), 260);
        // Typing 70 characters into 1371 keeps only 63; picking list row 1 copies that profile's
        // name into the edit.
        string output = Host.Modal(manager, "text 1371 " + new string('x', 70), "show", "click 2010", "select 1071 1", "show", "close").Output;
        File.Delete(path);

        string[] shown = output.Split(new[] { "[window]" }, StringSplitOptions.None);
        Assert.Contains("1371 edit \"" + new string('x', 63) + "\"", shown[1]);
        // Alpha comes first though beta was written first, so the list is sorted.
        Assert.Contains("1071 list \"\" enabled=1 checked=0 sel=1 items=Alpha|beta", shown[2]);
        Assert.Contains("1371 edit \"beta\"", shown[2]);
        Assert.Contains("2010 check \"\" enabled=1 checked=1", shown[2]);
    }
}
