using System.Runtime.InteropServices;

/// <summary>
/// The application object (also named CTelreTixApp): a CWinApp whose option bits the code reads
/// at +172.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 176)]
internal struct CSersimApp { }

/// <summary>
/// The main logger dialog, a CDialog. Its members are reached at raw offsets: +148 icon, +156
/// menu, +212 log-menu bitmask, +216 channel source, +888 toolbar, up to +1580.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 1584)]
internal struct CSersimDlg
{
    internal const uint IDD = 102;
}

/// <summary>
/// A chart: the x axis at +4 (count +96, values +100), the y axis at +612 (count +704, values
/// +708), the value channel's name at +1220, the cell table's address at +1292, the spline flag
/// at +66844, the overlay name at +66852 and the last-touched axis index at +67368.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 67372)]
internal struct ChanChart { }

/// <summary>One chart axis: +0 channel index, +4 channel name, +92 count, +96 up to 128 floats.</summary>
[StructLayout(LayoutKind.Explicit, Size = 608)]
internal struct CHARTAXIS { }

/// <summary>One chart cell: min, max, squared-deviation sum, value sum, count.</summary>
[StructLayout(LayoutKind.Explicit, Size = 20)]
internal struct CHARTENTRY { }

/// <summary>A measurement overlay: its name, the record count at +64, the records from +68.</summary>
[StructLayout(LayoutKind.Explicit, Size = 68)]
internal struct OVLDESCR { }

/// <summary>One overlay record: column and row as shorts, then the value.</summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
internal struct COVLYENTRY { }

/// <summary>The statistic a chart cell reports.</summary>
internal enum GRAPHTYPE { MEAN, STDDEV, COUNT, MIN, MAX }

/// <summary>
/// A logged channel: +8 view position, +12 name, +124 short name, +136 type code, +150..+152
/// colour, +156/+160 range bounds in either order, +164 data length, +168 data flag, +232/+236
/// sample buffers, +560/+564 edit limits, +588 edit-range-set flag.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 592)]
internal struct CChannelclass { }

/// <summary>The base meter window (a CWnd): +116 mode, +120 width, +656/+660 range.</summary>
[StructLayout(LayoutKind.Explicit, Size = 688)]
internal struct Cmeter { }

/// <summary>
/// The digital meter, a Cmeter: its rect at +1736..+1748, the cache flag at +1800, the cached
/// CDC at +1808 and bitmap at +1828.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 1836)]
internal struct CDigMeter { }

/// <summary>
/// The automatic selection dialog: +116 candidate count, +120 current candidate, +124 the
/// candidates' texts (32 of 96 bytes), +3264 the found flag, +3268 the selection text.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 3272)]
internal struct CAutoselect
{
    internal const uint IDD = 156;
}

/// <summary>The channel wizard: channel slots from +208, their count at +472, check 1375 at +476.</summary>
[StructLayout(LayoutKind.Explicit, Size = 480)]
internal struct CChanwizard
{
    internal const uint IDD = 157;
}

[StructLayout(LayoutKind.Explicit, Size = 116)]
internal struct CApplysmooth
{
    internal const uint IDD = 158;
}

[StructLayout(LayoutKind.Explicit, Size = 116)]
internal struct Catmpressdlg
{
    internal const uint IDD = 159;
}

[StructLayout(LayoutKind.Explicit, Size = 116)]
internal struct CCalcProgress
{
    internal const uint IDD = 160;
}

/// <summary>A BSTR at +0 and its byte length at +4.</summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
internal struct MTGlobalString { }
