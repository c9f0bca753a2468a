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
internal struct ChanChart
{
    [FieldOffset(96)] public int ncols;
    [FieldOffset(1292)] public int chartitems;
}

/// <summary>One chart axis: +0 channel index, +4 channel name, +92 count, +96 up to 128 floats.</summary>
[StructLayout(LayoutKind.Explicit, Size = 608)]
internal struct CHARTAXIS { }

/// <summary>One chart cell: min, max, squared-deviation sum, value sum, count.</summary>
[StructLayout(LayoutKind.Explicit, Size = 20)]
internal struct CHARTENTRY
{
    [FieldOffset(0)] public float vmin;
    [FieldOffset(4)] public float vmax;
    [FieldOffset(8)] public float y2;
    [FieldOffset(12)] public float mean;
    [FieldOffset(16)] public int nvalid;
}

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
internal struct CChannelclass
{
    [FieldOffset(4)] public int index;
    [FieldOffset(136)] public int fieldG_type;
}

/// <summary>The base meter window (a CWnd): +116 mode, +120 width, +656/+660 range.</summary>
[StructLayout(LayoutKind.Explicit, Size = 688)]
internal struct Cmeter { }

/// <summary>
/// A meter's vtable: the host's slots, then the meters' own virtuals: the layout for a new client
/// rect (Meter_CalcLayout, SetMeterRect, LightmeterCalcLayout), the drawing, and the sample feed (Meter_SetValueFromSample, LightmeterTakeSample).
/// </summary>
internal unsafe struct CmeterVtbl
{
    public AfxVtbl Afx;
    public void* CalcLayout;             // int (this, RECT*)
    public void* Plot;                   // void (this, HDC)
    public void* TakeSample;             // void (this, MTS_DATA_STRUCT*, int realtime)
}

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

/// <summary>
/// The meter list: meter window pointers (32) from +8 with their count at +136, 128 meter
/// descriptors of 200 bytes from +140 (their entries from +144), the descriptor count at +25740.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 25744)]
internal struct CMeterlist { }

/// <summary>One meter descriptor: +4 state, +8 order, +12..+36 settings, +40 name, +104 sub flag, +120 group.</summary>
[StructLayout(LayoutKind.Explicit, Size = 200)]
internal struct METERLISTDESCR { }

/// <summary>An input of the sensor unit as the meters see it: +12 name, +192..+224 meter settings.</summary>
[StructLayout(LayoutKind.Explicit, Size = 228)]
internal struct MTS_INPUT_DESCRIPTION { }

/// <summary>The multi-bar meter, a Cmeter: +136 blinking channel, +148 channels (64), +404 their count, bar +1752..+1764, the channels' values from +1768.</summary>
[StructLayout(LayoutKind.Explicit, Size = 1768 + 64 * 4)]
internal struct CMultVbarmeter { }

/// <summary>The round meter, a Cmeter: its centre at +1900/+1904.</summary>
[StructLayout(LayoutKind.Explicit, Size = 1908)]
internal struct CRoundmeter { }

/// <summary>The meter tooltip window: its text at +116, +380 shown flag, +384 enabled flag.</summary>
[StructLayout(LayoutKind.Explicit, Size = 388)]
internal struct CMtrToolTip { }

/// <summary>The meter setup dialog: +352 meter type, +356 style, +360 scale, +388 channel name, +464 auto-set flag, +556 log object.</summary>
[StructLayout(LayoutKind.Explicit, Size = 560)]
internal struct CMetersetup
{
    internal const uint IDD = 161;
    internal const uint IDC_TYPE0 = 1250, IDC_TYPE1 = 1251, IDC_TYPE2 = 1252;
    internal const uint IDC_STYLE0 = 1256, IDC_STYLE1 = 1257, IDC_STYLE2 = 1258, IDC_SCALE1 = 1259, IDC_SCALE2 = 1260;
}

/// <summary>The mini calculator dialog: its flag at +152.</summary>
[StructLayout(LayoutKind.Explicit, Size = 156)]
internal struct CMiniCalc
{
    internal const uint IDD = 162;
    internal const uint IDC_ON = 1401, IDC_OFF = 1402, IDC_ON2 = 1403, IDC_OFF2 = 1404;
}

/// <summary>The MTS wizard page, a CPropertyPage.</summary>
[StructLayout(LayoutKind.Explicit, Size = 1120)]
internal struct CMTSWizard
{
    internal const uint IDD = 163;
}

/// <summary>The "no gauges" dialog: +148 a channel is needed flag, the picked channel's name from +156.</summary>
[StructLayout(LayoutKind.Explicit, Size = 416)]
internal struct CNogauges
{
    internal const uint IDD = 164;
    internal const uint IDC_NONE = 1209;
}

/// <summary>The overlay name dialog: the name, a CString, at +148.</summary>
[StructLayout(LayoutKind.Explicit, Size = 152)]
internal struct COverlayname
{
    internal const uint IDD = 165;
}

/// <summary>
/// The session player window: +704 play, +708 selected sample, +712 selection applied, +716
/// position, +720 step, +724, +728 fast, +1060 selection result, its tooltip at +1072.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 1460)]
internal struct CPlayer
{
    internal const uint IDD = 166;
    internal const uint IDC_BACK = 1411, IDC_STEP = 1412, IDC_PLAY = 1413, IDC_FAST = 1414;
    internal const uint ID_LEFT = 37301, ID_UP = 37302, ID_RIGHT = 37303, ID_DOWN = 37304;
}

/// <summary>The graph print dialog: +2928 to file, +2936 and +2944 exclusive options, +3228.</summary>
[StructLayout(LayoutKind.Explicit, Size = 3232)]
internal struct CGraphPrint
{
    internal const uint IDD = 167;
}

[StructLayout(LayoutKind.Explicit, Size = 116)]
internal struct PrintProgress
{
    internal const uint IDD = 168;
}

/// <summary>The profile manager dialog: the chosen source's name at +148, the description at +408, the profile at +668.</summary>
[StructLayout(LayoutKind.Explicit, Size = 928)]
internal struct CProfManager
{
    internal const uint IDD = 169;
}

/// <summary>A channel profile: its whole byte size first.</summary>
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal struct CHANPROFILE { }

/// <summary>The RT trigger dialog and the trigger it sets: +180 fired, +184 level, +188 edge (1 falling).</summary>
[StructLayout(LayoutKind.Explicit, Size = 192)]
internal struct CRTTrigger
{
    internal const uint IDD = 170;
    internal const uint IDC_RISING = 1169, IDC_FALLING = 1170;
}

/// <summary>The 2-D axis actor: its time stamp at +324, +328, +332 values, +336 modified, +344.</summary>
[StructLayout(LayoutKind.Explicit, Size = 348)]
internal struct RLGAxisActor2D { }

internal struct CScaleGrid { }

/// <summary>Which channel a lookup by name returns.</summary>
internal enum LGETMODE { LGET_AUTO, LGetMode_LGETCHANNELTOGET_, LZERO }

/// <summary>The logger: its channel pointers from +4, the used log bits at +396, its directory at +916, path at +1176 and file name at +1696, the AFR multiplier at +1956.</summary>
[StructLayout(LayoutKind.Explicit, Size = 1960)]
internal struct CLogClass { [FieldOffset(396)] public int curlogbits; }

/// <summary>
/// A recorded session: +0 next session, +4 the list's first session, +8 seconds and +36 samples
/// per record (the graph's), +32 the record's first sample, +24 samples taken, +28
/// samples kept, +44 start time, +48 sample buffer, 64 channel buffers from +116, buffers at
/// +372 and +456.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 464)]
internal struct SESSIONREC
{
    [FieldOffset(8)] public double recordsecs;
    [FieldOffset(32)] public int recordstampval;
    [FieldOffset(36)] public int samplesinrec;
}

/// <summary>One decoded sample of the sensor unit, as the serial decoder leaves it (CSerial2SM's first 272 bytes).</summary>
[StructLayout(LayoutKind.Explicit, Size = 272)]
internal struct MTS_DATA_STRUCT { }

/// <summary>
/// The serial packet decoder: +0 first id, +4 scaled reading, +8 word count, 32 word slots of 8
/// bytes from +12 (flag int, type byte at +16, value short at +18), the raw payload from +533,
/// the state machine from +1560.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 1584)]
internal struct CSerial2SM { }

/// <summary>The session info dialog.</summary>
[StructLayout(LayoutKind.Explicit, Size = 116)]
internal struct CSessinfo { }

/// <summary>The smoothing dialog: its owner's address at +148.</summary>
[StructLayout(LayoutKind.Explicit, Size = 152)]
internal struct CSmoothing
{
    internal const uint IDD = 171;
}

/// <summary>The big icon control of the splash screen.</summary>
[StructLayout(LayoutKind.Explicit, Size = 132)]
internal struct CBigIcon { }

/// <summary>The splash screen: its CBigIcon at +148, the width +280, height +284, the deadline +288.</summary>
[StructLayout(LayoutKind.Explicit, Size = 292)]
internal struct CSplash { }

/// <summary>
/// The 3-D surface actor: +360/+364 grid size, +372/+376 x and y values, +380 chart, +384 scalar
/// chart, +396..+408 ranges, +428 type, +432 mode, +440..+460 flags, +464 dirty word, +468 grid
/// buffer, +476 opacity, +480..+488 scalars, +492/+496 visibility.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 500)]
internal struct CsurfActor { }

/// <summary>The trace actor: its modified flag at +424.</summary>
[StructLayout(LayoutKind.Explicit, Size = 428)]
internal struct TTraceActor { }

/// <summary>A lookup table: the pair count, then 1024 float pairs from +8.</summary>
[StructLayout(LayoutKind.Explicit, Size = 8200)]
internal struct LOOKTAB1024 { }

/// <summary>
/// The lookup-table editor: the edit control 1160 at +148, the table at +284, the selected row
/// (one-based) at +9580, the mode at +9596, the editing flag (a byte) at +9612.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 9616)]
internal struct CtabDialog { }

/// <summary>The text note window: +148 brush, +152 window rectangle, +168 the note (its text at +124).</summary>
[StructLayout(LayoutKind.Explicit, Size = 172)]
internal struct CTextNote { }

/// <summary>The thermistor calculator: +148 icon, +152 Fahrenheit, +156 and +160 options.</summary>
[StructLayout(LayoutKind.Explicit, Size = 164)]
internal struct CThermistorcalcDlg { }

/// <summary>The unit conversions: the pair list's count at +2596.</summary>
[StructLayout(LayoutKind.Explicit, Size = 2600)]
internal struct CUnitConvert { }

/// <summary>A conversion pair: +0 source unit, +4 destination unit, +12 more-than-one flag.</summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal struct UCLIST { }

/// <summary>A value label: +4 min, +8 max, +12 step, +16 precision, +20 channel precision.</summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal struct CValueLabel { }

/// <summary>Where a label sits against its point.</summary>
internal enum ALIGN_LB { }

/// <summary>The vertical bar meter, a Cmeter: the bar at +1752..+1764.</summary>
[StructLayout(LayoutKind.Explicit, Size = 1768)]
internal struct CVbarmeter { }

/// <summary>The vector meter, a Cmeter: +1784/+1792 its width, 181 points from +1900, the centre at +3348, the scale +3380, 181 magnitudes from +3384.</summary>
[StructLayout(LayoutKind.Explicit, Size = 4108)]
internal struct CVectormeter { }

/// <summary>
/// The XY graph window (a CWnd): the session it draws (its block) at +116, the visible sample
/// range RangeMin/RangeMax, the channels on its x and y axes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 160)]
internal unsafe struct CXYGraphWnd
{
    [FieldOffset(32)] public HWND__* m_hWnd;
    [FieldOffset(116)] public int Block;
    [FieldOffset(120)] public int RangeMin;
    [FieldOffset(124)] public int RangeMax;
    [FieldOffset(128)] public XYCHAN XChan;
    [FieldOffset(144)] public XYCHAN YChan;

    /// <summary>The session whose samples the graph shows.</summary>
    public int GetBlockOffset() => Block;
}

/// <summary>One axis of the XY graph: its channel, the axis's value range, and whether it is set.</summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal struct XYCHAN
{
    [FieldOffset(0)] public int channel;
    [FieldOffset(4)] public float axisMinValue;
    [FieldOffset(8)] public float axisMaxValue;
    [FieldOffset(12)] public int range;
}

/// <summary>
/// The XY plot dialog: its menu, its log window (for the cursors), its graph, the curve count,
/// the cursor mode and the run flags; +33020 the marker option, +33584 the values window.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 33588)]
internal unsafe struct XYPlot
{
    internal const uint IDD = 176;
    [FieldOffset(32)] public HWND__* m_hWnd;
    [FieldOffset(120)] public HMENU__* m_hMenu;
    [FieldOffset(128)] public ClogDialg* m_dlgWindow;
    [FieldOffset(136)] public CXYGraphWnd* m_hDlgCurve;
    [FieldOffset(144)] public int m_nCurveCount;
    [FieldOffset(148)] public int m_nModeSt;
    [FieldOffset(152)] public int m_NodeDataBack;
    [FieldOffset(156)] public int m_bNormalModeFlag;
    [FieldOffset(160)] public int m_bBrokenModeFlag;
    [FieldOffset(164)] public int m_bReverseRunFlag;
}

/// <summary>The XY values window (a CWnd): its client rectangle at +116, the lines that fit at +132.</summary>
[StructLayout(LayoutKind.Explicit, Size = 136)]
internal unsafe struct CXYTextWnd
{
    [FieldOffset(32)] public HWND__* m_hWnd;
}

/// <summary>The log window: set at +208 while it follows the real-time recording (rtdialog), the session shown at +212, its toolbar at +2520; the cursors it loads after it.</summary>
[StructLayout(LayoutKind.Explicit, Size = 2552)]
internal unsafe struct ClogDialg
{
    [FieldOffset(2528)] public HICON__* m_hEditBookmarkCurImage;
    [FieldOffset(2536)] public HICON__* m_hUpDataAnsImg;
    [FieldOffset(2544)] public HICON__* m_hUpDataBroImg;
}

[StructLayout(LayoutKind.Explicit, Size = 116)]
internal struct CAboutDlg { }

/// <summary>
/// The memory destination of a JPEG capture: libjpeg's next byte (+0), free count (+4) and the
/// three callbacks (+8, +12, +16), then the block's base (+20), the bytes handed back (+28) and
/// its capacity (+32).
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 36)]
internal struct my_destination_mgr { }

/// <summary>The colour bar beside a chart (a CWnd): the statistic it shows, its value range, the drag state, its lookup table.</summary>
[StructLayout(LayoutKind.Explicit, Size = 112)]
internal unsafe struct CChartcbarWnd
{
    [FieldOffset(32)] public HWND__* m_hWnd;
    [FieldOffset(84)] public int barmode;
    [FieldOffset(88)] public float barmin;
    [FieldOffset(92)] public float barmax;
    [FieldOffset(96)] public int ContRcvr;
    [FieldOffset(100)] public vtkLookupTable* lut;
}

/// <summary>A camera preset: clipping range, a three-value setting, position, focal point, view angle.</summary>
[StructLayout(LayoutKind.Explicit, Size = 96)]
internal struct CAMERASETTNG
{
    [FieldOffset(0)] public double viewPlaneT;
    [FieldOffset(8)] public double viewPlaneB;
    [FieldOffset(16)] public double trbBX;
    [FieldOffset(24)] public double trbBY;
    [FieldOffset(32)] public double trbBZ;
    [FieldOffset(40)] public POINT3D local;
    [FieldOffset(64)] public POINT3D wcenter;
    [FieldOffset(88)] public double SS;
}

internal struct POINT3D { public double X, Y, Z; }

/// <summary>The chart dialog's parameter block flag.</summary>
internal struct CHARTDLGBLOCK { public int ChartDialdlgparamBlock; }

/// <summary>A chart window's overlay switch.</summary>
internal struct CHARTEOVERLAY { public int Chartentryoverlay; }

/// <summary>
/// The chart dialog: its menu (+152), toolbar, chart (chartParams, an address) and the log its
/// channels come from (paramPivot), its 3-D chart window and colour bar; 16 chart slots at +500,
/// the camera at +608.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 704)]
internal unsafe struct CChartDialg
{
    internal const uint IDD = 177;
    [FieldOffset(32)] public HWND__* m_hWnd;
    [FieldOffset(120)] public int chartParams;
    [FieldOffset(124)] public int paramPivot;
    [FieldOffset(128)] public CChartWnd* chartnodes0;
    [FieldOffset(136)] public CChartcbarWnd* chartnodes0barSctrl;
    [FieldOffset(144)] public HWND__* m_hWndToolBar;
    [FieldOffset(152)] public CMenu m_menu;
    [FieldOffset(164)] public CHARTDLGBLOCK dlgBlock;
    [FieldOffset(168)] public int reserved_;
    [FieldOffset(172)] public int showgrids;
}

/// <summary>
/// The 3-D chart window (a CWnd): the chart it shows and its counts, view and overlay state,
/// its memory DC, surface actor and camera; the selected block at +584.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 640)]
internal unsafe struct CChartWnd
{
    [FieldOffset(32)] public HWND__* m_hWnd;
    [FieldOffset(84)] public int VVCnt;
    [FieldOffset(88)] public int axismode;
    [FieldOffset(92)] public int isCreated;
    [FieldOffset(96)] public int lastrow;
    [FieldOffset(100)] public int nlastrow;
    [FieldOffset(104)] public int nchrows;
    [FieldOffset(108)] public int startnrow;
    [FieldOffset(112)] public int ndefFlag;
    [FieldOffset(116)] public int ovlidx;
    [FieldOffset(120)] public int switchpane;
    [FieldOffset(124)] public int messagesEnabled;
    [FieldOffset(128)] public int visiblegrid;
    [FieldOffset(132)] public int visiblesurf;
    [FieldOffset(136)] public CHARTEOVERLAY charte;
    [FieldOffset(140)] public CDC m_dc;
    [FieldOffset(152)] public CsurfActor* mysurface;
    [FieldOffset(160)] public vtkCamera* voxObj;
    [FieldOffset(168)] public ChanChart* chart;
    [FieldOffset(176)] public int colormode;
    [FieldOffset(180)] public vtkLookupTable* colorlut;
}

[StructLayout(LayoutKind.Explicit, Size = 116)]
internal struct CChartsetting { internal const uint IDD = 178; }

[StructLayout(LayoutKind.Explicit, Size = 116)]
internal struct CChartInfo { internal const uint IDD = 179; }

[StructLayout(LayoutKind.Explicit, Size = 116)]
internal struct CChartmeasure { internal const uint IDD = 180; }

/// <summary>The colour settings dialog.</summary>
[StructLayout(LayoutKind.Explicit, Size = 132)]
internal struct CColorSetDlg
{
    internal const uint IDD = 181;
    [FieldOffset(116)] public float bright;
    [FieldOffset(120)] public int dragging;
    [FieldOffset(124)] public int draggingbright;
}

/// <summary>A formula variable, cloned by its Clone (interface MTVariableI).</summary>
internal struct MTVariableI { }

internal struct VARCOUNTS { public int nblocks, ninternalVariables, nvariable2; }

internal struct TRACECOUNTS { public VARCOUNTS v216v212; }

internal struct PARTCOUNTS { public int nvariable2; }

/// <summary>A chart variable: its name from +4, its counts at +232.</summary>
[StructLayout(LayoutKind.Explicit, Size = 276)]
internal struct ChartVariable { [FieldOffset(232)] public VARCOUNTS v232; }

/// <summary>A trace variable: its name, a std::string, at +16, its counts at +40.</summary>
[StructLayout(LayoutKind.Explicit, Size = 68)]
internal struct TraceVariable { [FieldOffset(40)] public TRACECOUNTS v216; }

/// <summary>A partial result: its name from +4, its count at +228.</summary>
[StructLayout(LayoutKind.Explicit, Size = 264)]
internal struct PartialResult { [FieldOffset(228)] public PARTCOUNTS v228; }

/// <summary>What a channel lookup returns, seen as a bare result.</summary>
internal struct LGET { }

/// <summary>The slope FFT's owner; SlopeFft_Four1 reads nothing of it.</summary>
internal struct slopeft { }

/// <summary>The formula parser: +12 parse position, +16 error position, +28860 heap copy of the formula, +28864 its cursor, +28988 the formula as a CString.</summary>
[StructLayout(LayoutKind.Explicit, Size = 28992)]
internal struct CMathpars { }

/// <summary>The new math-library entry dialog: CStrings +148 (name, 1299), +152 (1001), +156 (entry, 1208), +164 (name read on OK); the library's address at +160.</summary>
[StructLayout(LayoutKind.Explicit, Size = 168)]
internal struct CMathLibNewEntry
{
    internal const uint IDD = 230;
}

/// <summary>The math trace dialog: control 1000's text at +148 after the confirm, +176 the flag that enables 1300.</summary>
[StructLayout(LayoutKind.Explicit, Size = 180)]
internal struct CMathTrace
{
    internal const uint IDD = 231;
}

/// <summary>The MDF export dialog and writer: nothing of them is reached.</summary>
[StructLayout(LayoutKind.Explicit, Size = 116)]
internal struct CMDFDlg { }
internal struct CMDFWriter { }

namespace Buffers
{
    /// <summary>A 2048-byte character buffer.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 2048)]
    internal struct CharBuffer2048 { }
}

/// <summary>The serial port chooser: the exit taken (1 connect) at +116, +120 set by the last exit.</summary>
[StructLayout(LayoutKind.Explicit, Size = 124)]
internal struct CComSelect
{
    internal const uint IDD = 240;
    [FieldOffset(116)] public int curslct;
    [FieldOffset(120)] public int adialret;
}

/// <summary>The conversion target dialog: two texts.</summary>
[StructLayout(LayoutKind.Explicit, Size = 124)]
internal struct CConvTarg
{
    internal const uint IDD = 241;
    [FieldOffset(116)] public ATL.CString m_convokb;
    [FieldOffset(120)] public ATL.CString m_convmsg;
}

/// <summary>The AFR stop time dialog: the seconds until recording stops.</summary>
[StructLayout(LayoutKind.Explicit, Size = 120)]
internal struct CDlgAFR
{
    internal const uint IDD = 242;
    [FieldOffset(116)] public int cSecondsTilStop;
}

[StructLayout(LayoutKind.Explicit, Size = 116)]
internal struct DlgMain { internal const uint IDD = 243; }

[StructLayout(LayoutKind.Explicit, Size = 116)]
internal struct DlgWriteFileProg { internal const uint IDD = 244; }

[StructLayout(LayoutKind.Explicit, Size = 120)]
internal struct CDownloadProgress
{
    internal const uint IDD = 245;
    [FieldOffset(116)] public int aborting;
}

/// <summary>The file-exists dialog: the file's name and directory.</summary>
[StructLayout(LayoutKind.Explicit, Size = 636)]
internal unsafe struct CFileExistDlg
{
    internal const uint IDD = 246;
    [FieldOffset(116)] public fixed sbyte cFname[260];
    [FieldOffset(376)] public fixed sbyte Dir[260];
}

[StructLayout(LayoutKind.Explicit, Size = 116)]
internal unsafe struct CLegend { internal const uint IDD = 247; [FieldOffset(32)] public HWND__* m_hWnd; }

[StructLayout(LayoutKind.Explicit, Size = 120)]
internal struct CLoadProgress
{
    internal const uint IDD = 248;
    [FieldOffset(116)] public int isfinished;
}

[StructLayout(LayoutKind.Explicit, Size = 116)]
internal struct CHideShow { internal const uint IDD = 253; }

/// <summary>The histogram dialog: its window rectangle when it opened, its minimum size; its channel (+140), session (+144) and 20 counts from +148.</summary>
[StructLayout(LayoutKind.Explicit, Size = 228)]
internal unsafe struct Histogram
{
    internal const uint IDD = 249;
    [FieldOffset(32)] public HWND__* m_hWnd;
    [FieldOffset(116)] public tagRECT histwrect;
    [FieldOffset(132)] public int minwidth;
    [FieldOffset(136)] public int minheight;
}

/// <summary>The math collect dialog: its choice bits at +152.</summary>
[StructLayout(LayoutKind.Explicit, Size = 156)]
internal struct CMathCollect { internal const uint IDD = 250; }

[StructLayout(LayoutKind.Explicit, Size = 116)]
internal struct CMathAsk { internal const uint IDD = 251; }

/// <summary>The lost-connection dialog.</summary>
[StructLayout(LayoutKind.Explicit, Size = 116)]
internal struct CLostConnection { internal const uint IDD = 252; }

/// <summary>
/// The input configuration page, a CPropertyPage: its two controls, the change flags, the gap,
/// the channel being edited (an address).
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 764)]
internal unsafe struct InConfigure
{
    internal const uint IDD = 254;
    [FieldOffset(32)] public HWND__* m_hWnd;
    [FieldOffset(148)] public CWnd mbeditcom;
    [FieldOffset(232)] public CWnd mbeditspd;
    [FieldOffset(316)] public int changed_highlevel;
    [FieldOffset(320)] public int changed_datapresent;
    [FieldOffset(324)] public int isactive;
    [FieldOffset(328)] public int is_appnew;
    [FieldOffset(332)] public int recgap;
    [FieldOffset(336)] public int pChanEditIndex;
}

/// <summary>The sensor wizard page, a CPropertyPage: its icon, the sensor type, the serial number text.</summary>
[StructLayout(LayoutKind.Explicit, Size = 448)]
internal unsafe struct CLM1Wizard
{
    internal const uint IDD = 255;
    [FieldOffset(32)] public HWND__* m_hWnd;
    [FieldOffset(152)] public HICON__* m_icon;
    [FieldOffset(160)] public int lm1_type;
    [FieldOffset(164)] public sbyte serialnumber;
}

/// <summary>The horizontal bar meter, a Cmeter: the bar's y (+1752) and its x from +1756 to +1760; its range is the meter's.</summary>
[StructLayout(LayoutKind.Explicit, Size = 1768)]
internal struct CHbarmeter
{
    [FieldOffset(120)] public int meterwidth;
    [FieldOffset(656)] public float metertext;
    [FieldOffset(660)] public float meterranges;
    [FieldOffset(1752)] public int h_off;
    [FieldOffset(1756)] public int v_off;
    [FieldOffset(1760)] public int v_max;
}

/// <summary>The light meter, a Cmeter: its bitmap bounds, the text length to print again, the sample counter.</summary>
[StructLayout(LayoutKind.Explicit, Size = 1764)]
internal struct CLightmeter
{
    [FieldOffset(120)] public int meterwidth;
    [FieldOffset(1736)] public int bmleft;
    [FieldOffset(1740)] public int bmtop;
    [FieldOffset(1744)] public int bmright;
    [FieldOffset(1748)] public int bmbottom;
    [FieldOffset(1752)] public int forceprintstringlen;
    [FieldOffset(1756)] public int evencountval;
}

/// <summary>
/// What a graph pane draws: the horizontal zoom, the width in samples, the recompute flag, then a
/// block of CGraphDraw.ChannelStride bytes for each channel (its vertical zoom and offset first).
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24 + 33324)]
internal struct CGraphDraw
{
    internal const int ChannelStride = 33324, Channels = 64;
    [FieldOffset(0)] public float hscaleval;
    [FieldOffset(4)] public int curhsize;
    [FieldOffset(8)] public int dorecalc;
    [FieldOffset(24)] public float minorscalevalue;
    [FieldOffset(28)] public float minoroffsetvalue;
}

/// <summary>The graph window (a CWnd): the cursor, its tooltip window, what it draws; its scale pane (+112), session (+116) and log (+124).</summary>
[StructLayout(LayoutKind.Explicit, Size = 128)]
internal unsafe struct CGraphWnd
{
    [FieldOffset(32)] public HWND__* m_hWnd;
    [FieldOffset(84)] public int curscode;
    [FieldOffset(88)] public int cursvisible;
    [FieldOffset(96)] public HWND__* helpcat;
    [FieldOffset(104)] public CGraphDraw* _cgscale;
}

/// <summary>The graph's scale pane (a CWnd): cursor mode, legend hit, zoom drag, a flag for each channel from +976.</summary>
[StructLayout(LayoutKind.Explicit, Size = 1232)]
internal unsafe struct CGraphScale
{
    [FieldOffset(32)] public HWND__* m_hWnd;
    [FieldOffset(84)] public int cursmode;
    [FieldOffset(88)] public int fleghit;
    [FieldOffset(92)] public int inzoom;
}

/// <summary>The measure pane (a CWnd): two row sets (tops as shorts at +340 and +468, results at +596 and +852).</summary>
[StructLayout(LayoutKind.Explicit, Size = 1108)]
internal unsafe struct Cgraphmeasure
{
    [FieldOffset(32)] public HWND__* m_hWnd;
    [FieldOffset(84)] public int degheightval;
    [FieldOffset(88)] public int dofocusval;
    [FieldOffset(92)] public int incclinval;
    [FieldOffset(96)] public int incdegcnval;
    [FieldOffset(104)] public HWND__* e_hWnd;
}

/// <summary>The pane divider (a CWnd): the chart dialog it lays out, an address.</summary>
[StructLayout(LayoutKind.Explicit, Size = 88)]
internal struct CGraphdivider { [FieldOffset(84)] public int iC; }

[StructLayout(LayoutKind.Explicit, Size = 84)]
internal struct CGraphHdivider { }

[StructLayout(LayoutKind.Explicit, Size = 84)]
internal struct CGraphBitWnd { }

/// <summary>A chart axis of the old file format: +4 flags, +8 step, +12 offset, +28 count.</summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
internal struct OLDCHARTAXIS { }

/// <summary>A chart window's description: its axes' channels from +52, +660 and +1268, the camera at +1352.</summary>
[StructLayout(LayoutKind.Explicit, Size = 1448)]
internal struct CHARTWDESCR { }

/// <summary>The log file's reader: the FILE at +8.</summary>
[StructLayout(LayoutKind.Explicit, Size = 12)]
internal struct CLogReader { }

/// <summary>The log file's writer: the FILE at +4, the log at +12.</summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal struct LogWriter { }

/// <summary>A note of a session: +0 kind, +120 item id, its text from +124.</summary>
[StructLayout(LayoutKind.Explicit, Size = 384)]
internal struct NOTEREC { }

/// <summary>A session record of the older file format.</summary>
[StructLayout(LayoutKind.Explicit, Size = 276)]
internal struct LW2SESSIONREC { }

/// <summary>A session as the file holds it: +40 its seconds, channel entries of 48 bytes from +192.</summary>
[StructLayout(LayoutKind.Explicit, Size = 192 + 64 * 48)]
internal struct FILESESSIONREC { }

/// <summary>The area formula function: its variables' count at +4, the spawn argument at +8, 32 slots of 72 bytes (name, running sum) from +16.</summary>
[StructLayout(LayoutKind.Explicit, Size = 2320)]
internal struct areasimple { }

[StructLayout(LayoutKind.Explicit, Size = 16)]
internal struct areabound { }

[StructLayout(LayoutKind.Explicit, Size = 16)]
internal struct fft { }

/// <summary>A graph cursor mode.</summary>
internal enum CURSMODE { }

/// <summary>How a channel's value is shown.</summary>
internal enum MTS_INP_TYPE { Lambda, AFR }
