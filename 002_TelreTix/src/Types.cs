global using CTelreTixApp = CSersimApp;
using System.Runtime.InteropServices;

// The configuration side's classes, laid out as the raw offsets of 002 Module1.2.cs and
// Module1.3.cs imply (a CDialog base of 148 bytes, a CPropertyPage base of 168). Template ids
// (IDD), the ids of controls that the code does not name and the unit's setting commands are
// this port's own choices.

/// <summary>
/// The aux-input page: +168 its setting record (928 bytes, sent to the unit under CMD) with the
/// option byte at +567 (check 1374) and the accelerometer axis at +568; +1096 modified.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 1108)]
internal struct CAuxPage
{
    internal const uint IDD = 201, CMD = 65;
    internal const int IDC_ACCEL = 1232, IDC_INPUTORIG = 1236, IDC_AUXBINFO = 1235;
}

/// <summary>The accelerometer-axis dialog: +148 the owning CAuxPage.</summary>
[StructLayout(LayoutKind.Explicit, Size = 152)]
internal struct CAccelSens { internal const uint IDD = 202; }

/// <summary>The advanced sensor dialog (auto-set 1237, auto-ref 1238): +148 the owning CAuxPage.</summary>
[StructLayout(LayoutKind.Explicit, Size = 152)]
internal struct CAdvsens { internal const uint IDD = 203; }

/// <summary>The frequency-sensor dialog (edit 1239): +152 the owning CAuxPage.</summary>
[StructLayout(LayoutKind.Explicit, Size = 156)]
internal struct CFreqsens { internal const uint IDD = 204; }

/// <summary>The aux-input information box, modeless (its OK and Cancel do nothing).</summary>
[StructLayout(LayoutKind.Explicit, Size = 148)]
internal struct CAuxbinfo { internal const uint IDD = 205; }

[StructLayout(LayoutKind.Explicit, Size = 148)]
internal struct CInputOrig { internal const uint IDD = 206; }

/// <summary>
/// The CAN/IMS page: its record from +184 (connection 1408, interrupt 1409, memory 1410, ...,
/// advances 1407 at +201, auto-set +202, auto-ref +203) sent to the unit under CMD; 1411 opens
/// the advanced dialog.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 204)]
internal struct canImsSetPage { internal const uint IDD = 207, CMD = 73; internal const int LENGTH = 20; }

/// <summary>
/// The CAN/IMS advanced dialog: +148 the owning canImsSetPage (ask before applying), +152 and
/// +156 auto-set (1412) and auto-ref (1413) edited.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 184)]
internal struct canImsAdvanced { internal const uint IDD = 208; }

/// <summary>The connection-diagnostics page: +876 a GDI object it deletes as it goes.</summary>
[StructLayout(LayoutKind.Explicit, Size = 932)]
internal struct CConnDiag { internal const uint IDD = 209; }

/// <summary>
/// The ECG1 page: +168 dirty, its record +170..+201 (heater +170, RTD +171, sensor type +189,
/// averages +193..+195, memory mode +197) sent to the unit under CMD.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 204)]
internal struct ECG1SetPage { internal const uint IDD = 210, CMD = 69; }

/// <summary>
/// The ECG2 page: +168 dirty, its record +170..+201 (memory mode +170, RTD +171, sensor type
/// +189, RTD-n +190, averages +193..+195, start times +196..+199, heater +201) under CMD.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 204)]
internal struct ECG2SetPage { internal const uint IDD = 211, CMD = 70; }

/// <summary>
/// The DAC output page: +168 the output (combo 1148), two 14-byte DACSETSTRUCT2 records at +172
/// (the working values) and their saved copies at +298, +432 the tooltip text set, +436
/// modified. Its records go to the unit under CMD.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 456)]
internal struct CLMDacsetPage { internal const uint IDD = 212, CMD = 68; }

/// <summary>The DAC advanced dialog: +148 the owning CLMDacsetPage.</summary>
[StructLayout(LayoutKind.Explicit, Size = 152)]
internal struct CDacAdvanced { internal const uint IDD = 213; }

/// <summary>
/// The LED colour dialog: +148 the diode, +152 the 5/5/5 colour word, +156 the colour table
/// (a ushort per diode) and +160 its length.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 164)]
internal struct CLEDColorset { internal const uint IDD = 214, CMD = 76; }

[StructLayout(LayoutKind.Explicit, Size = 148)]
internal struct LMAfr { internal const uint IDD = 215; }

/// <summary>The LM main page: 1430 to 1433 open sensor info, the LED colour, AFR and the warning.</summary>
[StructLayout(LayoutKind.Explicit, Size = 184)]
internal struct CLMMainpage { internal const uint IDD = 216; }

/// <summary>The sensor information dialog: +148 the range byte read from the unit (combo 1081).</summary>
[StructLayout(LayoutKind.Explicit, Size = 152)]
internal struct CLMInfo { internal const uint IDD = 217; }

[StructLayout(LayoutKind.Explicit, Size = 148)]
internal struct CSensorWarning { internal const uint IDD = 218; }

[StructLayout(LayoutKind.Explicit, Size = 148)]
internal struct CSearchDialog { }

// The device-setting pages whose handlers begin at the end of Module1.3.cs (J6; finished with
// Module1.4.cs): +168 their dirty flag, MTSLinkSetPage's link at +172.
[StructLayout(LayoutKind.Explicit, Size = 172)] internal struct mtsDeviceSetPage { }
[StructLayout(LayoutKind.Explicit, Size = 176)] internal struct MTSLinkSetPage { internal const uint CMD = 75; }
[StructLayout(LayoutKind.Explicit, Size = 172)] internal struct CMTXAB { }
[StructLayout(LayoutKind.Explicit, Size = 172)] internal struct CMTXAE { }
[StructLayout(LayoutKind.Explicit, Size = 172)] internal struct CMTXAP { }
[StructLayout(LayoutKind.Explicit, Size = 172)] internal struct CMTXAT { }
[StructLayout(LayoutKind.Explicit, Size = 172)] internal struct CMTXBBoost { }
[StructLayout(LayoutKind.Explicit, Size = 172)] internal struct CMTXBDisp { }
[StructLayout(LayoutKind.Explicit, Size = 172)] internal struct CMTXBRPM { }

/// <summary>
/// A channel's description: +8 name, +72 units, +120 short name (8), +129 type code, +132,
/// +140 mode, +144, +145 AFR byte, +148/+152 min and max, +156 1024 table values, +4252 their
/// indices, +8356 a heap block, +8360/+8364 the raw range.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 8628)]
internal struct INDESCR { }

/// <summary>A log entry: +0 order, +4 name (8), +20 pinned, +24 pin order, +32 INDESCR array, +36 its count.</summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
internal struct LOGENTRY { }

/// <summary>A log chain: 13 LOGENTRY from +0, +520 the current entry, +524 a channel's INDESCR* (64).</summary>
[StructLayout(LayoutKind.Explicit, Size = 780)]
internal struct LogChain { }

[StructLayout(LayoutKind.Explicit, Size = 8)] internal struct DACSETSTRUCT { }
[StructLayout(LayoutKind.Explicit, Size = 8)] internal struct DACADVSETTING { }
[StructLayout(LayoutKind.Explicit, Size = 14)] internal struct DACSETSTRUCT2 { }
