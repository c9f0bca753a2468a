using Xunit;

/// <summary>Sessions and sample recording (001 Module1.5.cs), fed decoded samples.</summary>
public unsafe class SessionTests
{
    static MTS_DATA_STRUCT* Sample(float scaled, params short[] words)
    {
        var rx = (MTS_DATA_STRUCT*)Module1.calloc(1, (uint)sizeof(MTS_DATA_STRUCT));
        *(float*)((byte*)rx + 4) = scaled;
        *(int*)((byte*)rx + 8) = words.Length;
        for (int k = 0; k < words.Length; k++) *(short*)((byte*)rx + 18 + k * 8) = words[k];
        return rx;
    }

    [Fact]
    public void RecordedSamplesAreGatedByTheTriggerTrimmedAndFoundInTheSessionList()
    {
        Module1.StartRecording();
        SESSIONREC* first = Module1.rtsession;
        Module1.AddRxToSession2(null, first, Sample(1.5f, 100, 200));
        Module1.AddRxToSession2(null, first, Sample(2.5f, 110, 210));
        Module1.StopRecording();
        Assert.Equal((2, 2), (*(int*)((byte*)first + 24), *(int*)((byte*)first + 28)));
        Assert.Equal(210, ((short*)*(int*)((byte*)first + 120))[1]);
        Assert.Equal(2.5f, ((float*)*(int*)((byte*)first + 372))[1]);
        Assert.NotEqual(0, *(int*)((byte*)first + 44));
    }
}
