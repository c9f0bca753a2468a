/*
 * Stand-in for the sensor unit on the serial line, behind the serial-port calls (CreateFileA on
 * "COMn", ReadFile, WriteFile, the Comm* calls, CloseHandle). It keeps the line settings and the
 * settings the program writes, answers a command with what was last written under it, and
 * streams one data packet every 81.92 ms in the unit's packet format: a header byte (0xB2),
 * 0x80 | the word count, then each 13-bit value as a high byte (bits 7..12) and a low byte
 * (bits 0..6). The values come from the settings file named by SERSIM_UNIT (default
 * sensor-unit.txt in the working directory), one value per line, read again for every read
 * that finds packets due;
 * its "CMD: b1 b2 ..." lines are the settings the unit starts with.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

internal partial class Module1
{
    /// <summary>One open port of the unit: its line settings, pending bytes and kept settings.</summary>
    internal sealed class SensorPort
    {
        public string Name;
        public _COMMTIMEOUTS Timeouts;
        public readonly Queue<byte> Pending = new Queue<byte>();
        public DateTime NextPacket = DateTime.UtcNow;
    }

    /// <summary>
    /// The settings the unit keeps, whichever port wrote them; it starts with the settings file's
    /// "CMD: b1 b2 ..." lines (a command and the bytes it answers).
    /// </summary>
    static Dictionary<byte, byte[]> unitSettings;

    static Dictionary<byte, byte[]> UnitSettings()
    {
        if (unitSettings != null) return unitSettings;
        unitSettings = new Dictionary<byte, byte[]>();
        foreach (string line in UnitFileLines())
        {
            string[] a = line.Split(':');
            if (a.Length == 2 && byte.TryParse(a[0].Trim(), out byte cmd))
                unitSettings[cmd] = Array.ConvertAll(a[1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries), byte.Parse);
        }
        return unitSettings;
    }

    /// <summary>The lines of the unit's settings file (SERSIM_UNIT, else sensor-unit.txt); none when it is missing.</summary>
    static string[] UnitFileLines()
    {
        string path = Environment.GetEnvironmentVariable("SERSIM_UNIT") ?? "sensor-unit.txt";
        return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
    }

    internal static readonly Dictionary<int, SensorPort> sensorPorts = new Dictionary<int, SensorPort>();
    static int nextPortHandle = 0x7000;

    /// <summary>The values the unit sends, from its settings file.</summary>
    internal static List<int> SensorValues()
    {
        var values = new List<int>();
        foreach (string line in UnitFileLines())
            if (int.TryParse(line.Trim(), out int v)) values.Add(v & 0x1FFF);
        return values;
    }

    static unsafe SensorPort PortOf(void* h)
    {
        lock (sensorPorts) return sensorPorts.TryGetValue((int)h, out var port) ? port : null;
    }

    /// <summary>
    /// "COMn" (or "\\.\COMn") opens the unit's port; -1 (INVALID_HANDLE_VALUE) otherwise, and for a
    /// port that is open already, which the serial driver opens once (ERROR_ACCESS_DENIED).
    /// </summary>
    internal static unsafe partial void* CreateFileA(sbyte* lpFileName, uint dwDesiredAccess, uint dwShareMode, _SECURITY_ATTRIBUTES* lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, void* hTemplateFile)
    {
        string name = AnsiString(lpFileName).Replace(@"\\.\", "");
        if (!name.StartsWith("COM", StringComparison.OrdinalIgnoreCase) || !int.TryParse(name.Substring(3), out _))
            return (void*)-1;
        lock (sensorPorts)
        {
            foreach (var open in sensorPorts.Values)
                if (string.Equals(open.Name, name, StringComparison.OrdinalIgnoreCase)) return (void*)-1;
            sensorPorts[nextPortHandle] = new SensorPort { Name = name };
            return (void*)nextPortHandle++;
        }
    }

    internal static unsafe partial int CloseHandle(void* hObject)
    {
        lock (sensorPorts) return sensorPorts.Remove((int)hObject) ? 1 : 0;
    }

    internal static unsafe int CloseHandle(int hObject) => CloseHandle((void*)hObject);

    internal static unsafe partial int BuildCommDCBA(sbyte* lpDef, _DCB* lpDCB)
    {
        foreach (string part in AnsiString(lpDef).Split(' '))
        {
            string[] kv = part.Split('=');
            if (kv.Length != 2 || !uint.TryParse(kv[1], out uint v)) continue;
            if (kv[0] == "baud") lpDCB->BaudRate = v;
            else if (kv[0] == "data") lpDCB->ByteSize = (byte)v;
            else if (kv[0] == "stop") lpDCB->StopBits = (byte)(v == 2 ? 2 : 0);
        }
        return 1;
    }

    internal static unsafe partial int SetCommState(void* hFile, _DCB* lpDCB)
    {
        return PortOf(hFile) == null ? 0 : 1;
    }

    internal static unsafe partial int SetCommTimeouts(void* hFile, _COMMTIMEOUTS* lpCommTimeouts)
    {
        var port = PortOf(hFile);
        if (port == null) return 0;
        port.Timeouts = *lpCommTimeouts;
        return 1;
    }

    /// <summary>PURGE_RXCLEAR (8) drops what the unit has sent and not been read.</summary>
    internal static unsafe partial int PurgeComm(void* hFile, uint dwFlags)
    {
        var port = PortOf(hFile);
        if (port == null) return 0;
        if ((dwFlags & 8) != 0) lock (port) port.Pending.Clear();
        return 1;
    }

    /// <summary>
    /// The first byte written is a command; the bytes after it become the setting kept under it,
    /// and the unit answers with the setting it keeps for that command (nothing when it keeps
    /// none), streaming no packet for a moment.
    /// </summary>
    internal static unsafe partial int WriteFile(void* hFile, void* lpBuffer, uint nNumberOfBytesToWrite, uint* lpNumberOfBytesWritten, _OVERLAPPED* lpOverlapped)
    {
        var port = PortOf(hFile);
        if (port == null) return 0;
        byte* bytes = (byte*)lpBuffer;
        if (nNumberOfBytesToWrite > 0)
            lock (port)
            {
                port.NextPacket = DateTime.UtcNow.AddMilliseconds(250);       // it answers before it streams again
                if (nNumberOfBytesToWrite > 1)
                {
                    var setting = new byte[nNumberOfBytesToWrite - 1];
                    for (int i = 1; i < nNumberOfBytesToWrite; i++) setting[i - 1] = bytes[i];
                    UnitSettings()[bytes[0]] = setting;
                }
                if (UnitSettings().TryGetValue(bytes[0], out var kept))
                    foreach (byte b in kept) port.Pending.Enqueue(b);
            }
        if (lpNumberOfBytesWritten != null) *lpNumberOfBytesWritten = nNumberOfBytesToWrite;
        return 1;
    }

    /// <summary>
    /// Returns what is waiting, after adding the packets that fell due; with nothing waiting it
    /// waits up to the read timeouts (or the next packet) first.
    /// </summary>
    internal static unsafe partial int ReadFile(void* hFile, void* lpBuffer, uint nNumberOfBytesToRead, uint* lpNumberOfBytesRead, _OVERLAPPED* lpOverlapped)
    {
        var port = PortOf(hFile);
        if (port == null) return 0;
        uint timeout = port.Timeouts.ReadTotalTimeoutConstant + port.Timeouts.ReadTotalTimeoutMultiplier * nNumberOfBytesToRead;
        DateTime deadline = DateTime.UtcNow.AddMilliseconds(timeout == 0 ? 100 : timeout);
        uint n = 0;
        List<int> values = null;
        while (true)
        {
            lock (port)
            {
                if (port.NextPacket < DateTime.UtcNow.AddSeconds(-1)) port.NextPacket = DateTime.UtcNow;
                while (DateTime.UtcNow >= port.NextPacket)
                {
                    values ??= SensorValues();
                    port.NextPacket = port.NextPacket.AddMilliseconds(81.92);
                    if (values.Count == 0) continue;
                    port.Pending.Enqueue(0xB2);
                    port.Pending.Enqueue((byte)(0x80 | values.Count));
                    foreach (int v in values)
                    {
                        port.Pending.Enqueue((byte)(v >> 7 & 0x3F));
                        port.Pending.Enqueue((byte)(v & 0x7F));
                    }
                }
                while (n < nNumberOfBytesToRead && port.Pending.Count > 0) ((byte*)lpBuffer)[n++] = port.Pending.Dequeue();
            }
            if (n > 0 || DateTime.UtcNow >= deadline) break;
            Thread.Sleep(5);
        }
        if (lpNumberOfBytesRead != null) *lpNumberOfBytesRead = n;
        return 1;
    }
}
