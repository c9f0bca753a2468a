global using CTelreTixApp = CSersimApp;
using System.Runtime.InteropServices;

// The configuration side's classes, laid out as the raw offsets of
// Module1.AuxEcgCanAndDacPages.cs and Module1.LMAndMTXPages.cs imply (a CDialog base of 148 bytes,
// a CPropertyPage base of 168). Template ids (IDD), the ids of controls that the code does not
// name and the unit's setting commands are this port's own choices.

/// <summary>
/// The aux-input page: +168 its setting record (928 bytes, sent to the unit under CMD) with the
/// option byte at +567 (check 1374) and the accelerometer axis at +568; +1096 modified.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 1108)]
internal struct CAuxPage
{
    internal const uint IDD = 201, CMD = 65;
    internal const int IDC_ACCEL = 1232, IDC_INPUTORIG = 1236;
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
/// The CAN/IMS advanced dialog: +148 changed (ask before applying), +152 and +156 auto-set (1412)
/// and auto-ref (1413) edited, +160 the owning canImsSetPage.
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

// The device-setting pages whose handlers begin at the end of Module1.LMAndMTXPages.cs (finished
// in Module1.MTXDisplayObdAndRpmPages.cs): +168 their dirty flag, MTSLinkSetPage's link at +172.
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

// The device-setting, OBD-II, RPM and SC1 pages and dialogs of Module1.MTXDisplayObdAndRpmPages.cs and Module1.SC1Pages.cs, laid
// out as their raw offsets imply; their template ids (IDD), unit commands (CMD) and the ids of the
// controls that the code does not name are this port's own choices.
[StructLayout(LayoutKind.Explicit, Size = 172)] internal struct CMTXE_EGT { }
[StructLayout(LayoutKind.Explicit, Size = 172)] internal struct CMTXFTemp { }
[StructLayout(LayoutKind.Explicit, Size = 172)] internal struct CMTXFVolts { }
[StructLayout(LayoutKind.Explicit, Size = 172)] internal struct CMTXLDisplPage { }
[StructLayout(LayoutKind.Explicit, Size = 172)] internal struct CMTXODispPage { }
[StructLayout(LayoutKind.Explicit, Size = 172)] internal struct CMTXPPressureDisp { }
[StructLayout(LayoutKind.Explicit, Size = 172)] internal struct CMTXPTempDisp { }

/// <summary>The OBD-II trouble-code page: its timer 0 stops as it is left.</summary>
[StructLayout(LayoutKind.Explicit, Size = 496)]
internal struct COT1DTCPage { internal const uint IDD = 340; }

/// <summary>The OBD-II ECU page: +425 the ECU (combo 1377), sent to the unit under CMD.</summary>
[StructLayout(LayoutKind.Explicit, Size = 464)]
internal struct COT1EcuPage { internal const uint IDD = 341, CMD = 100; }

/// <summary>
/// The OBD-II inputs page: its record under CMD from +425, the supported-PID bitmap (8 words,
/// MSB first), then the PIDs of the 16 channels (+459, combos 1381 to 1396) and the options
/// mask (+491, checks 1397 to 1412).
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 496)]
internal struct COT1InputsPage { internal const uint IDD = 342, CMD = 101; internal const int LENGTH = 70; }

/// <summary>A dialog shown while the unit is programmed.</summary>
[StructLayout(LayoutKind.Explicit, Size = 148)]
internal struct CProgrammingIndic { internal const uint IDD = 343; }

/// <summary>
/// The RPM conversion page: its record under CMD from +176, the pulses (edit 1181) at +176, the
/// sensing (CRPMSensing's choice) at +180 and the mode (combos 1190, 1191) at +188.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 192)]
internal struct CRPMCONV { internal const uint IDD = 344, CMD = 102; internal const int LENGTH = 16; }

[StructLayout(LayoutKind.Explicit, Size = 148)]
internal struct CRPMProgress { internal const uint IDD = 345; }

/// <summary>The RPM sensing dialog: +162 the sensing (combo 1264), +168 the owning CRPMCONV.</summary>
[StructLayout(LayoutKind.Explicit, Size = 172)]
internal struct CRPMSensing { internal const uint IDD = 346; }

/// <summary>
/// The SC1 common boost page: +168 dirty (Apply 1514), its record under CMD from +169: +224
/// boost off (check 1402 inverted), +323 boost type (1408), +324 (1491), the ten values of edits
/// 1492 to 1501 at +325, +345 (check 1401).
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 392)]
internal struct SC1CommonBoost
{
    internal const uint IDD = 347, CMD = 77; internal const int LENGTH = 223;
    /// <summary>The unit's boost tables of each boost_type_e (TABLES_CMD + type) and its factory tables (FACTORY_CMD + type).</summary>
    internal const int TABLES_CMD = 107, FACTORY_CMD = 112;
}

/// <summary>
/// The SC1 general page: +168 dirty (Apply 1514), its record under CMD from +205 to +247, with
/// the values of edits 1248 and 1261 to 1266 at +227.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 384)]
internal struct SC1General { internal const uint IDD = 348, CMD = 104; internal const int LENGTH = 43; }

[StructLayout(LayoutKind.Explicit, Size = 168)]
internal struct SC1Menu { internal const uint IDD = 349; }

/// <summary>
/// The SC1 network page: +168 dirty (Apply 1514), its record under CMD from +169: texts at +169,
/// +185, +201, +225, +241 (1541, 1543, 1547, 1549, 1553), +223 the combo 1544 item plus one.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 264)]
internal struct SC1Network { internal const uint IDD = 350, CMD = 105; internal const int LENGTH = 95; }

/// <summary>
/// The SC1 OBD-II page: its record under CMD from +169, the supported-PID bitmap, +201 channels
/// (combo 1378, item plus one), +202 the ECU (1377), +203 the 16 channels' PIDs, +235 the options
/// mask; +237 dirty (Apply 1514).
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 240)]
internal struct SC1obdii { internal const uint IDD = 351, CMD = 106; internal const int LENGTH = 68; }

[StructLayout(LayoutKind.Explicit, Size = 388)]
internal struct SC1tps { internal const uint IDD = 352; }

/// <summary>The boost-table editors' kinds, in the order of the boost page's combo 1408.</summary>
internal enum boost_type_e { BOOST_TYPE_SC1, BOOSTTYPE_DUTY, C_SC1_BOOST_BY_GEARS_RPM, BOOST_GEARS_TPS, BOOST_BY_PID }

/// <summary>The editors' grids: an axis, duty, cut pressure, cut percent or PID target pressure table of each editor.</summary>
internal enum table_type_e
{
    WASTE_DUTY_TYPE_RPM, WASTE_DUTY_TYPE_DUTY, WASTE_DUTY_TYPE_CUTPRESSURE, WASTE_DUTY_TYPE_CUTPERCENT,
    TABLETYPE_DUTY_TPS, TABLETYPE_DUTY_DUTY, TABLETYPE_DUTY_CUTPRESSURE, TABLETYPE_DUTY_CUTPERCENT,
    C_RPM_TABLE, C_WGDC_RPM_TABLE, C_CUT_PRESSURE_RPM_TABLE, C_CUT_PERCENT_RPM_TABLE,
    TABLE_GEARS_TPS, TABLE_GEARS_TPS_OP2, TABLE_GEARS_TPS_OP3, TABLE_GEARS_TPS_OP4,
    BOOST_PID_RPM_RPM_5D_TABLE, BOOST_PID_RPM_PRESSURE_TABLE,
}

/// <summary>
/// The boost tables by RPM: the RPM axis (11 columns), then per gear (GEARS rows; the duty editor
/// uses the first) the wastegate duty (%), the cut pressure (kPa) and the cut percent.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct boost_gears_rpm_s
{
    internal const int COLS = 11, GEARS = 5;
    public fixed ushort rpm[COLS];
    public fixed byte duty[GEARS * COLS];
    public fixed ushort cutPressure[GEARS * COLS];
    public fixed byte cutPercent[GEARS * COLS];
}

/// <summary>The boost tables by TPS, as boost_gears_rpm_s with the TPS axis (%) first.</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct boost_gears_tps_s
{
    public fixed ushort tps[boost_gears_rpm_s.COLS];
    public fixed byte duty[boost_gears_rpm_s.GEARS * boost_gears_rpm_s.COLS];
    public fixed ushort cutPressure[boost_gears_rpm_s.GEARS * boost_gears_rpm_s.COLS];
    public fixed byte cutPercent[boost_gears_rpm_s.GEARS * boost_gears_rpm_s.COLS];
}

/// <summary>The PID boost tables: the RPM axis, then per gear the target pressure (%).</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct boost_pid_rpm_s
{
    public fixed ushort rpm[boost_gears_rpm_s.COLS];
    public fixed byte targetPressure[boost_gears_rpm_s.GEARS * boost_gears_rpm_s.COLS];
}
