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
