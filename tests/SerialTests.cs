/*
 * Tests the serial packet decoder fed byte by byte, the link to the simulated sensor unit, and the
 * running program's display of what the unit sends. Assorted numeric and application helpers are
 * tested too. Decoder state is read at fixed offsets, with main words at an 8-byte stride from
 * byte 18. Tests that open the port close it again and reset idComDev to -1.
 */
using System;
using System.IO;
using Xunit;

/// <summary>The serial packet decoder, the link to the sensor unit and the numeric helpers (Module1.MainDialogAndSerial.cs).</summary>
public unsafe class SerialTests
{
    /// <summary>
    /// Adds up the decoder's per-byte results, so the total counts the packets these bytes ended.
    /// </summary>
    static int Feed(CSerial2SM* sm, params int[] bytes)
    {
        int ended = 0;
        foreach (int b in bytes) ended += Module1.Serial2SMProcessByte(sm, (byte)b);
        return ended;
    }

    static short Word(CSerial2SM* sm, int n) => *(short*)((byte*)sm + 18 + n * 8);

    [Fact]
    public void DecoderReadsMainWordsAuxReadingsAndRawPayloads()
    {
        var sm = Module1.Serial2SMConstructor(Host.New<CSerial2SM>());
        Assert.Equal(0, Feed(sm, 0x12, 0xB2, 0x82, 0x03, 0x10, 0x3F, 0x7F));
        // The leading 0x12 is skipped. Two words follow the header, each built from two 7-bit
        // bytes: 3 * 128 + 16 = 400 and 63 * 128 + 127 = 8191.
        Assert.Equal((2, (short)400, (short)8191, 0), (*(int*)((byte*)sm + 8), Word(sm, 0), Word(sm, 1), *(int*)((byte*)sm + 1572)));
        Assert.Equal(0, *(int*)((byte*)sm + 12));
        Feed(sm, 0xB2, 0x81, 0x00, 0x01, 0xB2, 0x81, 0x00, 0x02);
        // Of three one-word packets in a row, only the last reports an end.
        Assert.Equal(1, Feed(sm, 0xB2, 0x81, 0x00, 0x03));
        Assert.Equal((1, 1, (short)7), (Feed(sm, 0xB2, 0x82, 0x42, 0x01, 0x00, 0x07), *(int*)((byte*)sm + 8), Word(sm, 0)));

        Module1.Serial2SMConstructor(sm);
        Feed(sm, 0x00, 0x95, 0x25, 0x00, 0x05, 0x0B, 0x7F);
        // After a reset the decoder holds 0xA5 at offset 0, sets the global lm1rtstatus to 5 and
        // keeps one word, 5.
        Assert.Equal((0xA5, 5, (short)5), (*(int*)sm, (int)Module1.lm1rtstatus, Word(sm, 0)));
        Assert.Equal(511 * 1 * 5 / 1023f, *(float*)((byte*)sm + 4), 3);

        Module1.Serial2SMConstructor(sm);
        // This header carries a raw payload: the packet ends, and the bytes 0x80, 0x41 and 0x42
        // sit from byte 532.
        Assert.Equal(1, Feed(sm, 0xA2, 0x82, 0x01, 0x00, 0x41, 0x42));
        Assert.Equal((0x80, 0x41, 0x42), (*((byte*)sm + 532), *((byte*)sm + 533), *((byte*)sm + 534)));

        Module1.Serial2SMConstructor(sm);
        // A truncated packet leaves the field at 1572 at 0.
        Feed(sm, 0xB2, 0x82, 0xA0);
        Assert.Equal(0, *(int*)((byte*)sm + 1572));
        Module1.Serial2SMDestructor(sm);
    }

    [Fact]
    public void PortIsProbedAndTheUnitKeepsAndAnswersWhatIsWritten()
    {
        // Probing port 2 succeeds but leaves no port open.
        Assert.Equal((1, -1), (Module1.checkoutport(2), Module1.idComDev));
        Assert.Equal(1, Module1.TestOpenSerialPort(0));
        byte* send = (byte*)Module1.malloc(4), reply = (byte*)Module1.malloc(4);
        for (int i = 0; i < 4; i++) send[i] = (byte)(10 + i);
        Module1.PurgeSerialRx();
        // The unit echoes the four bytes written with 'S'.
        Assert.Equal(1, Module1.SendSerial((sbyte)'S', send, 4, reply, 4));
        Assert.Equal((10, 13), (reply[0], reply[3]));
        Module1.PurgeSerialRx();
        Module1.SendSerialChar((sbyte)'S');
        reply[0] = 0;
        // 'T' with no payload is answered with the bytes the unit kept, starting with 10.
        Assert.Equal((1, 10), (Module1.SendSerial((sbyte)'T', null, 0, reply, 4), (int)reply[0]));
        Module1.CloseHandle(Module1.idComDev);
        Module1.idComDev = -1;
    }

    [Fact]
    public void TheRunningProgramShowsWhatTheUnitSends()
    {
        string first = Path.GetTempFileName(), second = Path.GetTempFileName();
        File.WriteAllText(first, "12\n345\n8191\n");
        File.WriteAllText(second, "4000\n7\n");
        const string actions = "command 37009\nwait 600\nshow\ncommand 37009\nwait 100\nshow\n";
        // Each run toggles the link on, shows the window while samples arrive, toggles the link
        // off and shows again. The temp file supplies the values the unit sends, one per line.
        string one = Host.Run(actions, first), two = Host.Run(actions, second);
        File.WriteAllText(second, "");      // a unit that sends nothing: the lost-connection dialog shows and closes itself
        Assert.Contains("[open] CLostConnection\n[close] CLostConnection 2\n", Host.Run("command 37009\nwait 2000\n", second));
        File.Delete(first);
        File.Delete(second);

        Assert.Contains("[window] CSersimDlg \"Sersim - connected, status 0\"\n", one);
        // The three values appear in static 1131, and the channel menu gains Input 3.
        Assert.Contains("  1131 static \"12 345 8191\"", one);
        Assert.Contains("  menu 35202 \"View/Channels/Input 3\"", one);
        Assert.Contains("button37009=on,checked", one.Split(new[] { "[window]" }, StringSplitOptions.None)[1]);
        Assert.Contains("[window] CSersimDlg \"Sersim - not connected\"\n", one);
        Assert.DoesNotContain("button37009=on,checked", one.Split(new[] { "[window]" }, StringSplitOptions.None)[2]);
        Assert.Contains("  1131 static \"4000 7\"", two);
    }

    [Fact]
    public void AnOpenPortOpensNoSecondTimeSoTheChoosersTestLeavesTheLinkRunning()
    {
        // Confirming the port chooser while the link runs leaves it running, so the second toggle
        // turns it off.
        string output = Host.Run("command 37009\nwait 500\ncommand 37360\nselect 1021 0\nclick 1\nclick 2\ncommand 37009\nwait 200\nshow\n");
        Assert.Contains("[close] CComSelect 2\n[window] CSersimDlg \"Sersim - not connected\"", output);
    }

    [Fact]
    public void NumericHelpersAccessorsAboutAndTheAxisActorsIntForm()
    {
        Assert.Equal((1, 0, 1, 0), (Module1.IsNumeric(Host.Text("12:30"), 1), Module1.IsNumeric(Host.Text("12:30"), 0),
            Module1.IsNumeric(Host.Text("0042"), 0), Module1.IsNumeric(Host.Text(""), 1)));
        Assert.Equal(((ushort)0x3412, 0x44332211u), (Module1.swendianw(0x1234), Module1.swendiandw(0x11223344)));
        // Values are cut toward zero to a multiple of the step. 3.47 becomes 17 * 0.2 = 3.4 and
        // -3.47 becomes -3.4, while a zero step leaves 2 unchanged.
        Assert.Equal((3.4f, -3.4f, 2f), (Module1.ScaleRoundMinVVal(3.47f, 0.2f), Module1.ScaleRoundMinVVal(-3.47f, 0.2f), Module1.ScaleRoundMinVVal(2f, 0f)));
        float step = 0;
        // Over 0 to 4 the step is 0.5 with one digit, and over 0 to 5000 the step is 1000 with
        // none. Flag 1 adds a digit, and equal bounds give 1.
        Assert.Equal((1, 0.5f), (Module1.CalcPrecision(0, 4, 0, &step), step));
        Assert.Equal((0, 1000f), (Module1.CalcPrecision(0, 5000, 0, &step), step));
        Assert.Equal((2, 1), (Module1.CalcPrecision(0, 4, 1, null), Module1.CalcPrecision(3, 3, 0, &step)));

        var app = (CWinApp*)Module1.calloc(1, 176);
        *(int*)((byte*)app + 172) = 0x24;
        // Of the flags 0x24 at offset 172, the two autosave accessors return their bits 0x04 and
        // 0x20, and the restart-manager one returns 0.
        Assert.Equal((0, 4, 0x20, 5000u), (Module1.SupportsRestartManager(app), Module1.SupportsAutosaveAtRestart(app), Module1.RestoreAutosavedFilesAtRestart(app), Module1.GetApplicationRecoveryPingInterval(app)));

        var about = Module1.AboutConstructor(Host.New<CAboutDlg>());
        Assert.Equal(1, Host.Modal(about, "key 13").Result);

        var actor = (RLGAxisActor2D*)Module1.RLGAxisActor2DNewInstanceInternal(null);
        // This overload takes the actor as an int.
        Module1.RLGAxisActor2DSetValueCount((int)actor, 12);
        Assert.Equal(12, *(int*)((byte*)actor + 328));
    }
}
