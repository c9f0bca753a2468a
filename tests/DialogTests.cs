/*
 * Drives the small dialogs in two ways: as a separate run fed command, click, key and show lines,
 * and in-process through Host.Modal, which returns DoModal's result and the printed text. The
 * checks look for the host's window dumps and its "[open]", "[close]" and "[message box]" lines,
 * and for each dialog's default button. The last two tests reach into objects by byte offset to
 * check a modeless Create and the release of a wizard's channels.
 */
using Xunit;

/// <summary>The small dialogs of Module1.WrappersMetersAndChannels.cs, opened as their openers will and used through the host.</summary>
public unsafe class DialogTests
{
    [Fact]
    public void AutoselectStepsThroughItsCandidatesShowsTheSelectionAndEnablesItsButton()
    {
        string output = Host.Run("command 37321\nclick 1168\nshow\nclick 1167\nshow\n");

        // Splitting on the window header gives the text before the first dump plus one piece per
        // dump, so 3 pieces means exactly two dumps: piece 1 after clicking 1168, piece 2 after
        // clicking 1167.
        string[] shown = output.Split(new[] { "[window] CAutoselect" }, System.StringSplitOptions.None);
        Assert.Equal(3, shown.Length);
        Assert.Contains("1000 static \"COM8\"", shown[1]);
        Assert.Contains("1000 static \"COM1\"", shown[2]);
        Assert.Contains("1300 button \"\" enabled=1 checked=0 sel=-1 default", shown[2]);
    }

    [Fact]
    public void ApplySmoothingMakes1212TheDefaultButtonAndTheOtherDialogsCancel()
    {
        var smooth = Module1.ApplysmoothConstructor(Host.New<CApplysmooth>(), null);
        // Enter and then Escape are queued after the dump, and the dialog ends with 2, the
        // IDCANCEL value, not 1.
        var (result, output) = Host.Modal(smooth, "show", "key 13", "key 27");
        Assert.Equal(2, result);
        Assert.Contains("1212 button \"\" enabled=1 checked=0 sel=-1 default", output);

        // Escape alone ends this dialog with 2. Enter ends the progress dialog on the next line
        // with 1, the IDOK value.
        Assert.Equal(2, Host.Modal(Module1.AtmpressConstructor(Host.New<Catmpressdlg>(), null), "key 27").Result);
        Assert.Equal(1, Host.Modal(Module1.CalcProgressConstructor(Host.New<CCalcProgress>(), null), "key 13").Result);
    }

    [Fact]
    public void HarmlessMistakesAreAnsweredAsWindowsAndMfcWould()
    {
        // 37312 is answered with OK. 37310's window gets Enter, a selection on control 1254 and a
        // close. 37363 gets the text abc, then 12, each followed by OK.
        string output = Host.Run("command 37312\nclick 1\ncommand 37310\nkey 13\nselect 1254 0\nclose\n"
            + "command 37363\ntext 1000 abc\nclick 1\nshow\ntext 1000 12\nclick 1\n");
        Assert.Contains("[close] CNogauges 1\n", output);
        // Enter on the disabled button 1 and a select on a control the window lacks are only
        // reported, and the close ends the dialog with 2.
        Assert.Contains("[open] CMetersetup\n[disabled] 1\n[no control] 1254\n[close] CMetersetup 2\n", output);
        // The message box comes before the next window dump, so the bad text keeps the dialog
        // open, and only 12 lets OK close it with 1.
        Assert.Contains("[message box] Please enter an integer.\n[window] CDlgAFR", output);
        Assert.Contains("[close] CDlgAFR 1\n", output);
    }

    [Fact]
    public void CreateOpensTheDialogModelessFromItsTemplate()
    {
        var smooth = Module1.ApplysmoothConstructor(Host.New<CApplysmooth>(), null);
        // Create returns 1, and the handle it stores resolves to a CApplysmooth window whose
        // default button is 1212.
        Assert.Equal(1, Module1.Create((CDialog*)smooth, 0x10000 | CApplysmooth.IDD, null));
        Wnd window = Module1.FindWnd(((CWnd*)smooth)->m_hWnd);
        Assert.Equal(("CApplysmooth", 1212), (window.ClassName, window.DefId));
        Module1.DestroyWnd(window);
    }

    [Fact]
    public void ClosingTheChannelWizardReleasesItsChannels()
    {
        var wizard = Module1.ChanwizardConstructor(Host.New<CChanwizard>(), null);
        Assert.Equal(2, Host.Modal(wizard, "close").Result);
        var first = Host.New<CChannelclass>();
        var second = Host.New<CChannelclass>();
        *(int*)((byte*)first + 168) = 1;
        *(float*)((byte*)first + 160) = 10;
        Module1.initData(first);
        *(int*)((byte*)wizard + 208) = (int)first;
        *(int*)((byte*)wizard + 216) = (int)second;
        *(int*)((byte*)wizard + 472) = 3;

        // The next two allocations are expected to reuse the released blocks, the second channel's
        // before the first's, so ReleaseChannels must free both.
        Module1.ReleaseChannels(wizard);

        Assert.True(Host.New<CChannelclass>() == second);
        Assert.True(Host.New<CChannelclass>() == first);
    }
}
