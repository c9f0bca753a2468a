/*
 * Gathers in one partial class the native functions the program calls and the static fields it
 * shares with native code. Most members are P/Invoke declarations grouped by library: SetupAPI
 * calls for finding USB device interfaces, C runtime string, memory and file calls, and Win32
 * window, GDI and wave-out calls for the custom-drawn pages and sounds. It also holds serial-port
 * and Winsock calls for reaching the unit, and ThisCall entries whose first argument is an MFC
 * object. No member holds logic, so the callers keep every rule of order and ownership: initialize
 * before use, release what was created, and undo each begin with its end.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using ATL;
using std;

internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType gives this static, and every other static that carries it, one address
    /// for the life of the app domain, so native code may keep a pointer to the field and read or
    /// write it directly.
    /// </summary>
    [FixedAddressValueType]
    internal static int cad;
    [FixedAddressValueType]
    internal static Progress.State cag;
    [FixedAddressValueType]
    internal static bool cai;
    [FixedAddressValueType]
    internal static Progress.State cal;
    [FixedAddressValueType]
    internal static int can;
    [FixedAddressValueType]
    internal static Progress.State caq;
    [FixedAddressValueType]
    internal static Progress.State cat;
    /// <summary>
    /// Holds the size that belongs with the two pointer fields that follow; the three describe one
    /// table of exit handlers for this app domain and have to change together.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    /// <summary>
    /// Points to one end of that table; each slot holds a native function pointer that takes and
    /// returns nothing.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;
    [FixedAddressValueType]
    internal static unsafe void* cbi;
    [FixedAddressValueType]
    internal static int cbj;

    /// <summary>
    /// CharSet.Ansi lets the runtime bind to the A export when setupapi.dll has no export under the
    /// exact name, so strings come back in the ANSI code page. A first call with a null buffer and
    /// zero size fails with the insufficient-buffer error and writes the needed byte count to
    /// RequiredSize. A second call with a buffer of that size then succeeds. The result is nonzero
    /// on success.
    /// </summary>
    [DllImport("setupapi.dll", CharSet = CharSet.Ansi, EntryPoint = "SetupDiGetDeviceRegistryProperty")]
    public unsafe static extern int SetupDiGetDeviceRegistryPropertyUM(void* DeviceInfoSet, _SP_DEVINFO_DATA* DeviceInfoData, uint Property, uint* PropertyRegDataType, byte* PropertyBuffer, uint PropertyBufferSize, uint* RequiredSize);
    /// <summary>
    /// Walks the devices of an info set by index, starting MemberIndex at zero until the call
    /// returns zero with ERROR_NO_MORE_ITEMS, which ends the list rather than reporting a fault.
    /// DeviceInfoData.cbSize must hold the structure size first.
    /// </summary>
    [DllImport("setupapi.dll", CharSet = CharSet.Ansi, EntryPoint = "SetupDiEnumDeviceInfo")]
    public unsafe static extern int SetupDiEnumDeviceInfoUM(void* DeviceInfoSet, uint MemberIndex, _SP_DEVINFO_DATA* DeviceInfoData);
    /// <summary>
    /// Frees an info set from SetupDiGetClassDevs along with every element in it; device or
    /// interface data taken from that set must not be passed back in afterward.
    /// </summary>
    [DllImport("setupapi.dll", CharSet = CharSet.Ansi, EntryPoint = "SetupDiDestroyDeviceInfoList")]
    public unsafe static extern int SetupDiDestroyDeviceInfoListUM(void* DeviceInfoSet);
    /// <summary>
    /// Enumerates the interfaces of InterfaceClassGuid one index at a time, ending with
    /// ERROR_NO_MORE_ITEMS; a null DeviceInfoData searches every device in the set. cbSize must be
    /// set first, and the filled structure is what the detail call needs to produce an openable
    /// path.
    /// </summary>
    [DllImport("setupapi.dll", CharSet = CharSet.Ansi, EntryPoint = "SetupDiEnumDeviceInterfaces")]
    public unsafe static extern int SetupDiEnumDeviceInterfacesUM(void* DeviceInfoSet, _SP_DEVINFO_DATA* DeviceInfoData, _GUID* InterfaceClassGuid, uint MemberIndex, _SP_DEVICE_INTERFACE_DATA* DeviceInterfaceData);
    /// <summary>
    /// On failure returns INVALID_HANDLE_VALUE, with all bits set, not null, so a null test misses
    /// it. Enumerator and hwndParent may be null. The set must reach SetupDiDestroyDeviceInfoList
    /// after its last use.
    /// </summary>
    [DllImport("setupapi.dll", CharSet = CharSet.Ansi, EntryPoint = "SetupDiGetClassDevs")]
    public unsafe static extern void* SetupDiGetClassDevsUM(_GUID* ClassGuid, sbyte* Enumerator, HWND__* hwndParent, uint Flags);
    /// <summary>
    /// With Flags zero, hRecipient is a window handle that receives device arrival and removal
    /// messages. NotificationFilter points to a broadcast header whose size and device-type fields
    /// must be filled in. The call returns null on failure.
    /// </summary>
    [DllImport("user32.dll", CharSet = CharSet.Ansi, EntryPoint = "RegisterDeviceNotification")]
    public unsafe static extern void* RegisterDeviceNotificationUM(void* hRecipient, void* NotificationFilter, uint Flags);
    /// <summary>
    /// The reliability contract lets this run inside a constrained execution region, and
    /// SuppressUnmanagedCodeSecurity drops the permission stack walk on each call. It only restores
    /// values made by EncodePointer in this process; decoding anything else gives an unrelated
    /// pointer.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public unsafe extern static void* DecodePointer(void* Ptr);
    /// <summary>
    /// Gives the encoded form of a null pointer, so a slot of encoded pointers is tested for empty
    /// by comparing with this value; a raw null stored there would decode to an unrelated value.
    /// </summary>
    [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_encoded_null")]
    [ReliabilityContract(Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public unsafe extern static void* _encoded_null();
    /// <summary>
    /// The encoding is specific to this process, so encoded values must not cross processes or be
    /// persisted.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public unsafe extern static void* EncodePointer(void* Ptr);
    /// <summary>
    /// With MethodImplOptions.Unmanaged and no DllImport, the body is native code inside this
    /// image. STAThread makes the entering thread a single-threaded apartment, which COM-based
    /// parts such as common file dialogs need.
    /// </summary>
    [STAThread]
    [SuppressUnmanagedCodeSecurity]
    internal static partial uint _WinMainCRTStartup();
    /// <summary>
    /// ThisCall passes the first argument, the object, in a register rather than on the stack, so
    /// in every ThisCall entry that pointer stays first and must refer to a live object of the
    /// declared type.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int Create(CDialog* pThis, sbyte* lpszTemplateName, CWnd* pParentWnd);
    /// <summary>
    /// Returns nonzero when the window was disabled before the call, not a success flag; a nonzero
    /// bEnable enables the window and zero disables it.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int EnableWindow(HWND__* hWnd, int bEnable);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void CheckDlgButton(CWnd* pThis, int nIDButton, uint nCheck);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial sbyte* GetString(ATL.CSimpleString* pThis);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void SetDlgItemText(CWnd* pThis, int nID, sbyte* lpszString);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int LoadString(ATL.CString* pThis, uint nID);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void CStringDestructor(ATL.CString* pThis);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial ATL.CString* CStringConstructor(ATL.CString* pThis);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int DialogOnInitDialog(CDialog* dlg);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void ein(void* p0);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void delete(void* block);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void DialogDestructor(CDialog* pThis);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial CDialog* DialogConstructor(CDialog* pThis, uint nIDTemplate, CWnd* pParentWnd);
    /// <summary>
    /// Resource-ID form: nIDPrompt is a string resource ID, nType holds the MB_ style flags and nIDHelp a help
    /// context. The call returns the button pressed, or zero when the box cannot be shown.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static partial int AfxMessageBox(uint nIDPrompt, uint nType, uint nIDHelp);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial uint IsDlgButtonChecked(CWnd* pThis, int nIDButton);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int GetDlgItemText(CWnd* pThis, int nID, sbyte* lpStr, int nMaxCount);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial CWnd* CWndGetDlgItem(CWnd* pThis, int nID);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int EnableWindow(CWnd* pThis, int bEnable);
    /// <summary>
    /// Compares at most count bytes and stops at a null: with count = 4, "COM1" and "COM10" compare equal
    /// (result 0), so the length decides whether a prefix counts as a match.
    /// </summary>
    [DllImport("libc")]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int strncmp(sbyte* string1, sbyte* string2, uint count);
    /// <summary>
    /// Waits until the target window's procedure returns and yields its answer; a target whose
    /// thread is itself waiting on the caller blocks both.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int SendMessageA(HWND__* hWnd, uint Msg, uint wParam, int lParam);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void free(void* memblock);
    /// <summary>
    /// Adds no terminator when the source is at least count long: copying "COM12" with count = 4 leaves
    /// "COM1" unterminated, so the caller writes the null. Shorter sources are padded with nulls up
    /// to count.
    /// </summary>
    [DllImport("libc")]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe sbyte* strncpy(sbyte* strDest, sbyte* strSource, uint count);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int PropertyPageOnApply(CPropertyPage* pThis);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int PropertyPageOnKillActive(CPropertyPage* pThis);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int SendDlgItemMessage(CWnd* pThis, int nID, uint message, uint wParam, int lParam);
    /// <summary>
    /// A null rectangle means the whole client area, and a nonzero bErase erases the background too;
    /// the paint itself arrives later through the message loop.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int InvalidateRect(HWND__* hWnd, tagRECT* lpRect, int bErase);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int eix(CWnd* pThis, int p1);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void PropertyPageDestructor(CPropertyPage* pThis);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial CPropertyPage* PropertyPageConstructor(CPropertyPage* pThis, uint nIDTemplate, uint nIDCaption, uint dwSize);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial CRuntimeClass* GetPropertyPageClass();
    /// <summary>
    /// The @ prefix lets the keyword new serve as the method name. The block must be returned
    /// through delete, not free.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void* @new(uint size);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void ejb(sbyte* p0);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void DialogOnOK(CDialog* dlg);
    /// <summary>
    /// Base 0 reads a 0x prefix as hex and a leading 0 as octal, so "010" gives 8 with base 0 but
    /// 10 with base 10. When endptr is given, it receives the first unparsed character; if that equals
    /// str, nothing was parsed, which tells a bad field from a real zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int strtol(sbyte* str, sbyte** endptr, int @base);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial CRuntimeClass* GetDialogClass();
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void eje(sbyte* p0);
    /// <summary>
    /// Pairs with __CxxRegisterExceptionObject: an exception object registered when native handling
    /// begins is unregistered through this call when handling ends.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void __CxxUnregisterExceptionObject(void* pStorage, int bRethrow);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static int __CxxQueryExceptionSize();
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int __CxxDetectRethrow(void* ppExcept);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int __CxxRegisterExceptionObject(void* ppExcept, void* pStorage);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int __CxxExceptionFilter(void* ppExcept, void* pType, int adjectives, void* pBuildObj);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe exception* ExceptionConstructor(exception* pThis, exception* _Other);
    /// <summary>
    /// Raises a native C++ exception with object pExceptionObject, described by throw information pThrowInfo; the call
    /// never returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void _CxxThrowException(void* pExceptionObject, _s__ThrowInfo* pThrowInfo);
    /// <summary>
    /// Unlike memcpy, it gives the right result when the ranges overlap, such as shifting a
    /// buffer's unread tail to its start. Returns _Dst.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void* memmove(void* _Dst, void* _Src, uint _Size);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void ExceptionDestructor(exception* pThis);
    /// <summary>
    /// Overload of ExceptionConstructor chosen when the second argument is an sbyte** instead of an exception*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe exception* ExceptionConstructor(exception* pThis, sbyte** _Message);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int DoModal(CDialog* pThis);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void OnHScroll(CWnd* pThis, uint nSBCode, uint nPos, CScrollBar* pScrollBar);
    /// <summary>
    /// nBar picks the bar (horizontal, vertical or a scroll-bar control), and a nonzero bRedraw redraws it
    /// at once. The call returns the previous position.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int SetScrollPos(HWND__* hWnd, int nBar, int nPos, int bRedraw);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int SetScrollInfo(CWnd* pThis, int nBar, tagSCROLLINFO* lpScrollInfo, int bRedraw);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int GetScrollInfo(CWnd* pThis, int nBar, tagSCROLLINFO* lpScrollInfo, uint nMask);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int ejl(CWnd* pThis);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe HBRUSH__* OnCtlColor(CPropertyPage* pThis, CDC* pDC, CWnd* pWnd, uint nCtlColor);
    /// <summary>
    /// Takes a COLORREF laid out as 0x00BBGGRR, so red 255, green 128, blue 0 is 0x000080FF. The
    /// caller owns the brush and deletes it once no context has it selected.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial HBRUSH__* CreateSolidBrush(uint color);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void OnDrawItem(CWnd* pThis, int nIDCtl, tagDRAWITEMSTRUCT* lpDrawItemStruct);
    /// <summary>
    /// Moves the rectangle in place without resizing it: {10,10,50,30} offset by (5,-2) becomes
    /// {15,8,55,28}.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int OffsetRect(tagRECT* lprc, int dx, int dy);
    /// <summary>
    /// Returns zero, leaving the object alive, when the handle is invalid or the object is still
    /// selected into a context; the object that SelectObject returned has to go back in first.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int DeleteObject(void* ho);
    /// <summary>
    /// Ignores letter case, so "com3" and "COM3" give zero; negative or positive means the first
    /// sorts before or after the second.
    /// </summary>
    [DllImport("libc", EntryPoint = "strcasecmp")]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int _stricmp(sbyte* string1, sbyte* string2);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void FillSolidRect(CDC* pThis, tagRECT* lpRect, uint clr);
    /// <summary>
    /// Negative values shrink the rectangle: {0,0,100,50} inflated by (-2,-2) becomes {2,2,98,48},
    /// which suits drawing inside a border.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int InflateRect(tagRECT* lprc, int dx, int dy);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int DrawFrameControl(HDC__* hdc, tagRECT* lprc, uint uType, uint uState);
    /// <summary>
    /// Returns the object it replaces, or null on failure. That object must be selected back before
    /// the context is released or the new object is deleted.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void* SelectObject(HDC__* hdc, void* h);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int CreatePointFont(CFont* pThis, int nPointSize, sbyte* lpszFaceName, CDC* pDC);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int DeleteObject(CGdiObject* pThis);
    /// <summary>
    /// Overload of CStringConstructor chosen when an sbyte* follows the ATL.CString* argument.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial ATL.CString* CStringConstructor(ATL.CString* pThis, sbyte* pszSrc);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int GetLength(ATL.CSimpleString* pThis);
    /// <summary>
    /// c is a character count, not a size including the null: "Gain" is measured with c = 4, in
    /// the context's selected font, and the result lands in psizl in logical units.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int GetTextExtentPoint32A(HDC__* hdc, sbyte* lpString, int c, tagSIZE* psizl);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int DrawIcon(HDC__* hDC, int x, int y, HICON__* hIcon);
    /// <summary>
    /// Every GetDC needs exactly one ReleaseDC on the same window; contexts from CreateCompatibleDC
    /// are not released this way.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int ReleaseDC(HWND__* hWnd, HDC__* hDC);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe CDC* DCFromHandle(HDC__* hDC);
    /// <summary>
    /// A null hWnd gives a context for the whole screen. Objects selected into the context are
    /// swapped back out before ReleaseDC.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial HDC__* GetDC(HWND__* hWnd);
    /// <summary>
    /// With both lprcUpdate and hrgnUpdate null it covers the whole client area; unlike InvalidateRect, its RDW_
    /// flags can force painting before the call returns.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int RedrawWindow(HWND__* hWnd, tagRECT* lprcUpdate, HRGN__* hrgnUpdate, uint flags);
    /// <summary>
    /// Ends the capture taken by SetCapture; without it on button-up or on a cancelled drag, the
    /// control keeps getting all mouse input.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static partial int ReleaseCapture();
    /// <summary>
    /// Text form of AfxMessageBox; the overloads differ only in whether the first argument is text or a resource
    /// ID.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int AfxMessageBox(sbyte* lpszText, uint nType, uint nIDHelp);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int eju(CWnd* pThis);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial CWnd* CWndFromHandle(HWND__* hWnd);
    /// <summary>
    /// Sends all mouse input to hWnd even when the cursor leaves it, which a drag over a custom
    /// control needs in order to see the button-up. Returns the previous capturing window.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial HWND__* SetCapture(HWND__* hWnd);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void ejw(CWnd* pThis, tagRECT* lpRect);
    /// <summary>
    /// Bounds arrive in screen coordinates and include the frame, so they must be converted before
    /// use as a parent's client coordinates.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int GetWindowRect(HWND__* hWnd, tagRECT* lpRect);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe CWnd* ejx(CWnd* pThis);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int DialogPreTranslateMessage(CDialog* pThis, tagMSG* pMsg);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void DialogOnCancel(CDialog* dlg);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int OnCommand(CWnd* wnd, uint wParam, int lParam);
    /// <summary>
    /// Returns 0.0 when nothing parses, so a bad field looks like "0"; the decimal separator
    /// follows the C locale that setlocale sets.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe double atof(sbyte* str);
    /// <summary>
    /// Stops at the first non-digit: "12ms" gives 12 and "ms" gives 0, with no error reported.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int atoi(sbyte* str);
    /// <summary>
    /// Like the other registry calls, the result is the error code itself, zero for success, not a
    /// flag plus last error.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int RegCloseKey(HKEY__* hKey);
    /// <summary>
    /// lpcbData is in and out: it gives lpData's size and returns the bytes written, counting a string's
    /// null. A null lpData only reports the needed size; a buffer that is too small returns
    /// ERROR_MORE_DATA with that size.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int RegQueryValueExA(HKEY__* hKey, sbyte* lpValueName, uint* lpReserved, uint* lpType, byte* lpData, uint* lpcbData);
    /// <summary>
    /// ulOptions is reserved and zero, and samDesired holds the access rights. The handle written to phkResult must reach
    /// RegCloseKey.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int RegOpenKeyExA(HKEY__* hKey, sbyte* lpSubKey, uint ulOptions, uint samDesired, HKEY__** phkResult);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void* malloc(uint size);
    /// <summary>
    /// Returns zeroed memory, or null when number times size overflows; 65536 elements of 65536 bytes
    /// fail rather than wrap to a small block.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void* calloc(uint number, uint size);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void SliderCtrlSetRange(CSliderCtrl* pThis, int nMin, int nMax, int bRedraw);
    /// <summary>
    /// A null locale only queries. The call returns null when the locale cannot be set; the numeric
    /// category sets atof's decimal point.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe sbyte* setlocale(int category, sbyte* locale);
    /// <summary>
    /// A null owner leaves the box unowned, so the rest of the application stays usable while it
    /// shows. Returns the button chosen, or zero on failure.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int MessageBoxA(HWND__* hWnd, sbyte* lpText, sbyte* lpCaption, uint uType);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int AttachObject(CGdiObject* pThis, void* hObject);
    /// <summary>
    /// An integer resource ID below 65536 may stand where the name pointer goes. The bitmap
    /// returned is released with DeleteObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe HBITMAP__* LoadBitmapW(HINSTANCE__* hInstance, char* lpBitmapName);
    /// <summary>
    /// Returns the loaded module that actually holds resource lpszName of type lpszType, so the load calls are
    /// given the right instance handle.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial HINSTANCE__* AfxFindResourceHandle(sbyte* lpszName, sbyte* lpszType);
    /// <summary>
    /// Starts Windows Sockets for the MFC application and returns nonzero on success; it must
    /// succeed before any socket call.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int AfxSocketInit(WSAData* lpwsaData);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void GetLocalTime(_SYSTEMTIME* lpSystemTime);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int PropertySheetDoModal(CPropertySheet* pThis);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial AFX_MODULE_STATE* AfxGetModuleState();
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void AddPage(CPropertySheet* pThis, CPropertyPage* pPage);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe _PROPSHEETPAGEA* GetPSP(CPropertyPage* pThis);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int PropertySheetCreate(CPropertySheet* pThis, CWnd* pParentWnd, uint dwStyle, uint dwExStyle);
    /// <summary>
    /// INVALID_FILE_ATTRIBUTES has all bits set, including the directory bit 0x10, so it must be
    /// tested first; otherwise a missing path reads as a directory.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint GetFileAttributesA(sbyte* lpFileName);
    /// <summary>
    /// Returns null when the path exceeds maxlen bytes; with buffer null it allocates the buffer, which
    /// then goes to free.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe sbyte* _getcwd(sbyte* buffer, int maxlen);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void WinAppDestructor(CWinApp* pThis);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial CWinApp* WinAppConstructor(CWinApp* pThis, sbyte* lpszAppName);
    /// <summary>
    /// The delay rounds up to the system timer tick, about 15.6 ms unless timeBeginPeriod lowers
    /// it. On the window thread it also stalls message handling for that long.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static void Sleep(uint dwMilliseconds);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int PropertyPagePreTranslateMessage(CPropertyPage* pThis, tagMSG* pMsg);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int GetDlgCtrlID(HWND__* hWnd);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int CWndSetWindowPos(CWnd* pThis, CWnd* pWndInsertAfter, int x, int y, int cx, int cy, uint nFlags);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int ekl(CDC* pThis, tagRECT* lpRect);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int LineTo(CDC* pThis, int x, int y);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe CPoint* MoveTo(CDC* pThis, CPoint* result, int x, int y);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int eko(CDC* pThis, tagRECT* lpRect);
    /// <summary>
    /// Paints the left and top edges but not the right and bottom: {0,0,10,10} covers pixels 0
    /// through 9.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int FillRect(HDC__* hDC, tagRECT* lprc, HBRUSH__* hbr);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void PaintDCDestructor(CPaintDC* pThis);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe CPaintDC* PaintDCConstructor(CPaintDC* pThis, CWnd* pWnd);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int ekr(CWnd* pThis, int p1);
    /// <summary>
    /// Width zero always draws one pixel wide; color is 0x00BBGGRR. The caller deletes the pen once no
    /// context selects it.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial HPEN__* CreatePen(int iStyle, int cWidth, uint color);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static int MessageBeep(uint uType);
    /// <summary>
    /// The @ prefix keeps the contextual word remove usable as the name. Returns zero on success,
    /// -1 when the file is missing, read-only or in use.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int @remove(sbyte* path);
    /// <summary>
    /// Data from fwrite may sit in the stream buffer until this call or fclose; the result is zero
    /// or EOF.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int fflush(_iobuf* file);
    /// <summary>
    /// Returns whole items written, so a result below count means an error; with size = 1 the result is
    /// the byte count.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial uint fwrite(void* buffer, uint size, uint count, _iobuf* file);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe tagOFNA* GetOFN(CFileDialog* pThis);
    /// <summary>
    /// Intermediate folders are not made. ERROR_ALREADY_EXISTS means the folder is already there,
    /// which a caller needing only the folder can accept.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int CreateDirectoryA(sbyte* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int MessageBox(CWnd* pThis, sbyte* lpszText, sbyte* lpszCaption, uint nType);
    /// <summary>
    /// The stream pointer is invalid afterward even when the close fails.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int fclose(_iobuf* file);
    /// <summary>
    /// After fseek to the end, this gives the file size in binary mode; in text mode the value is
    /// only fit to pass back to fseek.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int ftell(_iobuf* file);
    /// <summary>
    /// Origin 0 is the start, 1 the current position and 2 the end: fseek(f,0,2), ftell(f),
    /// fseek(f,0,0) measures a file and rewinds it.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int fseek(_iobuf* file, int offset, int origin);
    /// <summary>
    /// With size = 1 the result is the byte count: a 100-byte request on an 80-byte file returns 80,
    /// marking end of file.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial uint fread(void* buffer, uint size, uint count, _iobuf* file);
    /// <summary>
    /// Returns null on failure. "rb" reads bytes unchanged, while "r" turns CR LF into LF and stops
    /// at Ctrl+Z; "w" truncates an existing file at once.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial _iobuf* fopen(sbyte* _FileName, sbyte* _Mode);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe ATL.CString* eku(CFileDialog* pThis, ATL.CString* result);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int FileDialogDoModal(CFileDialog* pThis);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void FileDialogDestructor(CFileDialog* pThis);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe CFileDialog* FileDialogConstructor(CFileDialog* pThis, int bOpenFileDialog, sbyte* lpszDefExt, sbyte* lpszFileName, uint dwFlags, sbyte* lpszFilter, CWnd* pParentWnd, uint dwSize, int bVistaStyle);
    /// <summary>
    /// Process-wide: relative paths opened afterward by any thread resolve against the new
    /// directory. Returns -1 if the path is missing.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int _chdir(sbyte* dirname);
    /// <summary>
    /// Copies a cx by cy block from (x1,y1) of hdcSrc to (x,y) of hdc under raster operation rop;
    /// drawing in a memory context and copying once avoids flicker.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int BitBlt(HDC__* hdc, int x, int y, int cx, int cy, HDC__* hdcSrc, int x1, int y1, uint rop);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial CGdiObject* SelectGdiObject(HDC__* hDC, void* h);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int AttachDC(CDC* pThis, HDC__* hDC);
    /// <summary>
    /// The new context starts with a one-by-one monochrome bitmap, so a bitmap of the needed size
    /// goes in before drawing and comes back out before it is deleted.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial HDC__* CreateCompatibleDC(HDC__* hdc);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void DCDestructor(CDC* pThis);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe CDC* DCConstructor(CDC* pThis);
    /// <summary>
    /// Each timeBeginPeriod needs one matching call here with the same period.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static uint timeEndPeriod(uint uPeriod);
    /// <summary>
    /// Raises the system timer resolution to uPeriod ms, shortening Sleep and waits; returns zero on
    /// success.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static uint timeBeginPeriod(uint uPeriod);
    /// <summary>
    /// Given a BITMAP structure and its size, it yields a bitmap's width and height in pixels.
    /// Returns the bytes written, zero on failure.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int GetObjectA(void* h, int c, void* pv);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void elc(CPropertyPage* pThis);
    /// <summary>
    /// WM_TIMER messages already queued may still arrive after the timer is killed.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int KillTimer(HWND__* hWnd, uint uIDEvent);
    /// <summary>
    /// lpString1 must hold all of lpString2 plus its null.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe sbyte* lstrcpyA(sbyte* lpString1, sbyte* lpString2);
    /// <summary>
    /// An integer ID below 65536 may stand in for the name. Icons loaded this way are shared and
    /// are not destroyed by the caller.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial HICON__* LoadIconW(HINSTANCE__* hInstance, char* lpIconName);
    [DllImport("libc", EntryPoint = "strcasecmp")]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int stricmp(sbyte* string1, sbyte* string2);
    /// <summary>
    /// Returns nDefault when the key is missing or does not start with digits; "25ms" reads 25, and a
    /// negative value comes back as a large unsigned number. A file name without a folder is looked
    /// up in the Windows directory.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint GetPrivateProfileIntA(sbyte* lpAppName, sbyte* lpKeyName, int nDefault, sbyte* lpFileName);
    /// <summary>
    /// Returns the characters copied without the null. A missing key copies lpDefault, and a return of nSize
    /// - 1 is the only sign of truncation.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint GetPrivateProfileStringA(sbyte* lpAppName, sbyte* lpKeyName, sbyte* lpDefault, sbyte* lpReturnedString, uint nSize, sbyte* lpFileName);
    /// <summary>
    /// lpString1 must have room for both strings and one null.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe sbyte* lstrcatA(sbyte* lpString1, sbyte* lpString2);
    /// <summary>
    /// Fails with WAVERR_STILLPLAYING while buffers are queued, so waveOutReset and unpreparing
    /// every header come first.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint waveOutClose(HWAVEOUT__* hwo);
    /// <summary>
    /// Allowed only after the driver sets WHDR_DONE; only then may the header and its data be freed
    /// or moved.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint waveOutUnprepareHeader(HWAVEOUT__* hwo, wavehdr_tag* pwh, uint cbwh);
    /// <summary>
    /// Stops playback and returns every queued buffer marked done, ready to unprepare.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint waveOutReset(HWAVEOUT__* hwo);
    /// <summary>
    /// Ends a looping buffer after its current pass; playback continues with the next buffer in the
    /// queue.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint waveOutBreakLoop(HWAVEOUT__* hwo);
    /// <summary>
    /// The low word is the left channel and the high word the right, each 0 to 0xFFFF: half volume
    /// on both is 0x80008000.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint waveOutSetVolume(HWAVEOUT__* hwo, uint dwVolume);
    /// <summary>
    /// A pszText buffer of 256 characters always fits the text.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint waveOutGetErrorTextA(uint mmrError, sbyte* pszText, uint cchText);
    /// <summary>
    /// Device WAVE_MAPPER (all bits set) lets Windows choose; dwCallback to fdwOpen set the callback. For 44100
    /// Hz 16-bit stereo, nBlockAlign is 2 × 16 / 8 = 4 and nAvgBytesPerSec is 44100 × 4 = 176400.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint waveOutOpen(HWAVEOUT__** phwo, uint uDeviceID, tWAVEFORMATEX* pwfx, uint dwCallback, uint dwInstance, uint fdwOpen);
    /// <summary>
    /// Returns at once; the header and data stay untouched until WHDR_DONE. An unprepared header
    /// fails with WAVERR_UNPREPARED.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint waveOutWrite(HWAVEOUT__* hwo, wavehdr_tag* pwh, uint cbwh);
    /// <summary>
    /// From here until unprepare, the header and data must stay at one address, so managed buffers
    /// must be pinned or native memory used.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint waveOutPrepareHeader(HWAVEOUT__* hwo, wavehdr_tag* pwh, uint cbwh);
    /// <summary>
    /// A one-unit border under the same edge rule as FillRect; the inside is left untouched.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int FrameRect(HDC__* hDC, tagRECT* lprc, HBRUSH__* hbr);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void _Orphan_all(_Container_base0* pThis);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe ATL.CString* ele(ATL.CString* pThis, char* pszSrc);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe sbyte* elf(ATL.CSimpleString* pThis);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe ATL.CSimpleString* CSimpleStringConstructor(ATL.CSimpleString* pThis, IAtlStringMgr* pStringMgr);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe IAtlStringMgr* AfxGetStringManager();
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void CSimpleStringDestructor(ATL.CSimpleString* pThis);
    /// <summary>
    /// Only for a section no thread owns; it needs InitializeCriticalSection again before reuse.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);
    /// <summary>
    /// Overload of GetDlgItemText chosen when the third argument is an ATL.CString* instead of sbyte* and int.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int GetDlgItemText(CWnd* pThis, int nID, ATL.CString* rString);
    /// <summary>
    /// Returns without waiting, so pointer arguments must outlive the call; a worker thread can
    /// hand results to the window thread this way.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int PostMessageA(HWND__* hWnd, uint Msg, uint wParam, int lParam);
    /// <summary>
    /// For a datagram socket it only sets the default peer. Returns zero, or SOCKET_ERROR (-1).
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int connect(uint s, sockaddr* name, int namelen);
    /// <summary>
    /// fromlen gives from's size and returns the size used, so it is reset before each call. A datagram
    /// longer than len is cut off and fails with WSAEMSGSIZE.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int recvfrom(uint s, sbyte* buf, int len, int flags, sockaddr* from, int* fromlen);
    /// <summary>
    /// Sends one datagram; returns bytes sent or SOCKET_ERROR. Broadcast addresses need the
    /// broadcast option set first.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int sendto(uint s, sbyte* buf, int len, int flags, sockaddr* to, int tolen);
    /// <summary>
    /// Port zero lets Windows pick one; a port another socket holds fails with WSAEADDRINUSE.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int bind(uint s, sockaddr* name, int namelen);
    /// <summary>
    /// On x86, port 5000 (0x1388) becomes 0x8813, the order sin_port expects.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static ushort htons(ushort hostshort);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint inet_addr(sbyte* cp);
    /// <summary>
    /// optval points to the value and optlen gives its size, four bytes for a DWORD such as a timeout in
    /// milliseconds.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int setsockopt(uint s, int level, int optname, sbyte* optval, int optlen);
    /// <summary>
    /// Failure gives INVALID_SOCKET, all bits set, not a negative number. Needs a prior successful
    /// startup.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static uint socket(int af, int type, int protocol);
    /// <summary>
    /// A buffer that is too small returns ERROR_BUFFER_OVERFLOW with the needed size in SizePointer, so one
    /// call sizes it and a second fills it.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint GetAdaptersInfo(_IP_ADAPTER_INFO* AdapterInfo, uint* SizePointer);
    /// <summary>
    /// Zero means the peer closed the stream; a reply may arrive split over several calls, so a
    /// fixed-length read needs a loop.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int recv(uint s, sbyte* buf, int len, int flags);
    /// <summary>
    /// A thread that entered twice must leave twice before another thread can enter.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);
    /// <summary>
    /// The owning thread may enter again without blocking, adding one more Leave it must make.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);
    /// <summary>
    /// On an overlapped handle, zero with ERROR_IO_PENDING means the request is still running, not
    /// failed.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int DeviceIoControl(void* hDevice, uint dwIoControlCode, void* lpInBuffer, uint nInBufferSize, void* lpOutBuffer, uint nOutBufferSize, uint* lpBytesReturned, _OVERLAPPED* lpOverlapped);
    /// <summary>
    /// Any later API call may overwrite the code, so it is read right after the failing call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static uint GetLastError();
    /// <summary>
    /// lInitialCount must lie between zero and lMaximumCount; a null lpName keeps the semaphore private. Returns null on
    /// failure.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void* CreateSemaphoreA(_SECURITY_ATTRIBUTES* lpSemaphoreAttributes, int lInitialCount, int lMaximumCount, sbyte* lpName);
    /// <summary>
    /// INFINITE (all bits set) never times out. WAIT_OBJECT_0 (zero) also takes one from a
    /// semaphore's count; WAIT_TIMEOUT is 0x102.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint WaitForSingleObject(void* hHandle, uint dwMilliseconds);
    /// <summary>
    /// A receive blocked on this socket in another thread ends with an error.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static int closesocket(uint s);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);
    /// <summary>
    /// Winsock stays usable until the cleanups match the successful startups.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static int WSACleanup();
    /// <summary>
    /// Version is low byte major, high byte minor: 2.2 is 0x0202. Returns zero or the error itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int WSAStartup(ushort wVersionRequested, WSAData* lpWSAData);
    /// <summary>
    /// On a serial port, a count in lpNumberOfBytesRead below nNumberOfBytesToRead means the timeout ran out. With ReadIntervalTimeout
    /// at MAXDWORD and both totals zero, the read returns at once with what is buffered.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int ReadFile(void* hFile, void* lpBuffer, uint nNumberOfBytesToRead, uint* lpNumberOfBytesRead, _OVERLAPPED* lpOverlapped);
    /// <summary>
    /// After a line error, reads and writes fail until this clears it; lpStat's cbInQue gives bytes
    /// waiting.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int ClearCommError(void* hFile, uint* lpErrors, _COMSTAT* lpStat);
    /// <summary>
    /// Wraps after about 49.7 days; now minus start in uint arithmetic still works: start
    /// 0xFFFFFF00 and now 0x100 give 0x200, 512 ms.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static partial uint GetTickCount();
    /// <summary>
    /// Total read timeout is multiplier × bytes + constant: multiplier 10 and constant 100 give a
    /// 100-byte read 1100 ms.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int SetCommTimeouts(void* hFile, _COMMTIMEOUTS* lpCommTimeouts);
    /// <summary>
    /// Reading first lets a caller change one field and write the rest back unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int GetCommTimeouts(void* hFile, _COMMTIMEOUTS* lpCommTimeouts);
    /// <summary>
    /// The order GetCommState, edit, SetCommState keeps fields that were not edited; unsupported
    /// combinations fail.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int SetCommState(void* hFile, _DCB* lpDCB);
    /// <summary>
    /// Parses strings such as "baud=115200 parity=N data=8 stop=1", changing mostly the named
    /// fields, so starting from GetCommState keeps the others.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int BuildCommDCBA(sbyte* lpDef, _DCB* lpDCB);
    /// <summary>
    /// The driver may round or ignore the sizes; a larger input queue holds more unread bytes
    /// between reads.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int SetupComm(void* hFile, uint dwInQueue, uint dwOutQueue);
    /// <summary>
    /// lpdwSize is in and out; a buffer that is too small fails and reports the size needed.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int GetCommConfig(void* hCommDev, _COMMCONFIG* lpCC, uint* lpdwSize);
    /// <summary>
    /// Each handle is closed once and never used again; sockets go to closesocket instead.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int CloseHandle(void* hObject);
    /// <summary>
    /// PURGE_TXABORT 0x1, RXABORT 0x2, TXCLEAR 0x4, RXCLEAR 0x8: clearing both queues (0xC) keeps
    /// stale bytes from being read as a reply.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int PurgeComm(void* hFile, uint dwFlags);
    /// <summary>
    /// Drives a line directly, such as SETDTR (5), CLRDTR (6), SETRTS (3) and CLRRTS (4).
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int EscapeCommFunction(void* hFile, uint dwFunc);
    /// <summary>
    /// DCBlength must hold the structure size before the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int GetCommState(void* hFile, _DCB* lpDCB);
    /// <summary>
    /// Failure gives INVALID_HANDLE_VALUE, not null. Ports past COM9 need the \\.\ prefix, as in
    /// \\.\COM10.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void* CreateFileA(sbyte* lpFileName, uint dwDesiredAccess, uint dwShareMode, _SECURITY_ATTRIBUTES* lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, void* hTemplateFile);
    /// <summary>
    /// A count in lpNumberOfBytesWritten below nNumberOfBytesToWrite on a timed serial write means timeout, so the count is checked, not
    /// only the return.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int WriteFile(void* hFile, void* lpBuffer, uint nNumberOfBytesToWrite, uint* lpNumberOfBytesWritten, _OVERLAPPED* lpOverlapped);
    /// <summary>
    /// Returns the bytes sent; a count below len leaves the rest still to send.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int send(uint s, sbyte* buf, int len, int flags);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe HWND__* SetActiveWindow(HWND__* hWnd);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial void PropertySheetDestructor(CPropertySheet* pThis);
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial CPropertySheet* PropertySheetConstructor(CPropertySheet* pThis, uint nIDCaption, CWnd* pParentWnd, uint iSelectPage);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe CRuntimeClass* elk();
    /// <summary>
    /// Cancels only I/O the calling thread started on hFile; buffers stay in use until requests finish
    /// with ERROR_OPERATION_ABORTED.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int CancelIo(void* hFile);
    /// <summary>
    /// A first call with DeviceInterfaceDetailData null writes the needed size to RequiredSize. The buffer's cbSize is then set to
    /// the fixed part only, 5 for the ANSI form in 32-bit builds, before the second call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int SetupDiGetDeviceInterfaceDetailA(void* DeviceInfoSet, _SP_DEVICE_INTERFACE_DATA* DeviceInterfaceData, _SP_DEVICE_INTERFACE_DETAIL_DATA_A* DeviceInterfaceDetailData, uint DeviceInterfaceDetailDataSize, uint* RequiredSize, _SP_DEVINFO_DATA* DeviceInfoData);
    /// <summary>
    /// The argument must be EOF or 0 to 255, so a byte held in an sbyte above 0x7F is widened as
    /// unsigned first.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static int isxdigit(int c);
    /// <summary>
    /// Same argument range rule as isxdigit.
    /// </summary>
    [DllImport("libc", EntryPoint = "isdigit")]
    [SuppressUnmanagedCodeSecurity]
    internal extern static int isdigit(int c);
    /// <summary>
    /// Paired with CreatePolygonRgn, it hit-tests clicks on non-rectangular shapes.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int PtInRegion(HRGN__* hrgn, int x, int y);
    /// <summary>
    /// Fill mode iMode is ALTERNATE (1) or WINDING (2); the polygon closes itself, and the region goes
    /// to DeleteObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe HRGN__* CreatePolygonRgn(tagPOINT* pptl, int cPoint, int iMode);
    /// <summary>
    /// The right and bottom edges are excluded, so (0,0,10,10) covers pixels 0 through 9.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int Rectangle(HDC__* hdc, int left, int top, int right, int bottom);
    /// <summary>
    /// The last point joins the first automatically.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe partial int Polygon(HDC__* hdc, tagPOINT* apt, int cpt);
    /// <summary>
    /// The CBrush* and CPen* forms share this name; C# picks by the second argument's type.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe CBrush* SelectObject(CDC* pThis, CBrush* pBrush);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe CBrush* BrushConstructor(CBrush* pThis, uint crColor);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe CPen* SelectObject(CDC* pThis, CPen* pPen);
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe CPen* PenConstructor(CPen* pThis, int nPenStyle, int nWidth, uint crColor);
    /// <summary>
    /// Native body in this image, like the startup entry, with no import attached.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void* _getFiberPtrId();
    /// <summary>
    /// Reports C runtime fatal error rterrnum and ends the process; it never returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static void _amsg_exit(int rterrnum);
    /// <summary>
    /// Must run before any function that checks the stack cookie is entered, since a changed value
    /// fails checks for frames already on the stack.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static void __security_init_cookie();
    /// <summary>
    /// Runs exit handlers and flushes streams without ending the process.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static void _cexit();
    /// <summary>
    /// Filter for exceptions raised while frames are being unwound; a C++ exception thrown during
    /// unwinding ends in terminate.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* pExPtrs);
    /// <summary>
    /// Ends the program abnormally and never returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static void terminate();
}
