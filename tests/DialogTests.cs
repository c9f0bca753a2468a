using Xunit;

/// <summary>The small dialogs of 001 Module1.cs, opened as their openers will and used through the host.</summary>
public unsafe class DialogTests
{
    [Fact]
    public void AutoselectStepsThroughItsCandidatesShowsTheSelectionAndEnablesItsButton()
    {
        var dialog = Module1.AutoselectConstructor(Host.New<CAutoselect>(), null);
        *(int*)((byte*)dialog + 116) = 2;
        Module1.CopyAnsi("COM3", (sbyte*)((byte*)dialog + 124), 96);
        Module1.CopyAnsi("COM4", (sbyte*)((byte*)dialog + 220), 96);

        var (result, output) = Host.Modal(dialog, "click 1168", "show", "click 1167", "show", "close");

        string[] shown = output.Split(new[] { "[window] CAutoselect" }, System.StringSplitOptions.None);
        Assert.Equal((2, 3), (result, shown.Length));
        Assert.Contains("1000 static \"COM4\"", shown[1]);
        Assert.Contains("1000 static \"COM3\"", shown[2]);
        Assert.Contains("1300 button \"\" enabled=1 checked=0 sel=-1 default", shown[2]);
        Assert.Equal(1, *(int*)((byte*)dialog + 3264));
        Assert.Equal("COM3", Module1.AnsiString((sbyte*)(nint)((ATL.CString*)((byte*)dialog + 3268))->m_pszData));
    }

    [Fact]
    public void ApplySmoothingMakes1212TheDefaultButtonAndTheOtherDialogsCancel()
    {
        var smooth = Module1.ApplysmoothConstructor(Host.New<CApplysmooth>(), null);
        var (result, output) = Host.Modal(smooth, "show", "key 13", "key 27");
        Assert.Equal(2, result);
        Assert.Contains("1212 button \"\" enabled=1 checked=0 sel=-1 default", output);

        Assert.Equal(2, Host.Modal(Module1.AtmpressConstructor(Host.New<Catmpressdlg>(), null), "key 27").Result);
        Assert.Equal(1, Host.Modal(Module1.CalcProgressConstructor(Host.New<CCalcProgress>(), null), "key 13").Result);
    }

    [Fact]
    public void CreateOpensTheDialogModelessFromItsTemplate()
    {
        var smooth = Module1.ApplysmoothConstructor(Host.New<CApplysmooth>(), null);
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

        Module1.ChanwizardDestructor(wizard);

        Assert.True(Host.New<CChannelclass>() == second);
        Assert.True(Host.New<CChannelclass>() == first);
    }
}
