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
    internal static unsafe partial void* CreateFileA(sbyte* p0, uint p1, uint p2, _SECURITY_ATTRIBUTES* p3, uint p4, uint p5, void* p6)
    {
        string name = AnsiString(p0).Replace(@"\\.\", "");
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

    internal static unsafe partial int CloseHandle(void* p0)
    {
        lock (sensorPorts) return sensorPorts.Remove((int)p0) ? 1 : 0;
    }

    internal static unsafe int CloseHandle(int hObject) => CloseHandle((void*)hObject);

    internal static unsafe partial int BuildCommDCBA(sbyte* p0, _DCB* p1)
    {
        foreach (string part in AnsiString(p0).Split(' '))
        {
            string[] kv = part.Split('=');
            if (kv.Length != 2 || !uint.TryParse(kv[1], out uint v)) continue;
            if (kv[0] == "baud") p1->BaudRate = v;
            else if (kv[0] == "data") p1->ByteSize = (byte)v;
            else if (kv[0] == "stop") p1->StopBits = (byte)(v == 2 ? 2 : 0);
        }
        return 1;
    }

    internal static unsafe partial int SetCommState(void* p0, _DCB* p1)
    {
        return PortOf(p0) == null ? 0 : 1;
    }

    internal static unsafe partial int SetCommTimeouts(void* p0, _COMMTIMEOUTS* p1)
    {
        var port = PortOf(p0);
        if (port == null) return 0;
        port.Timeouts = *p1;
        return 1;
    }

    /// <summary>PURGE_RXCLEAR (8) drops what the unit has sent and not been read.</summary>
    internal static unsafe partial int PurgeComm(void* p0, uint p1)
    {
        var port = PortOf(p0);
        if (port == null) return 0;
        if ((p1 & 8) != 0) lock (port) port.Pending.Clear();
        return 1;
    }

    /// <summary>
    /// The first byte written is a command; the bytes after it become the setting kept under it,
    /// and the unit answers with the setting it keeps for that command (nothing when it keeps
    /// none), streaming no packet for a moment.
    /// </summary>
    internal static unsafe partial int WriteFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4)
    {
        var port = PortOf(p0);
        if (port == null) return 0;
        byte* bytes = (byte*)p1;
        if (p2 > 0)
            lock (port)
            {
                port.NextPacket = DateTime.UtcNow.AddMilliseconds(250);       // it answers before it streams again
                if (p2 > 1)
                {
                    var setting = new byte[p2 - 1];
                    for (int i = 1; i < p2; i++) setting[i - 1] = bytes[i];
                    UnitSettings()[bytes[0]] = setting;
                }
                if (UnitSettings().TryGetValue(bytes[0], out var kept))
                    foreach (byte b in kept) port.Pending.Enqueue(b);
            }
        if (p3 != null) *p3 = p2;
        return 1;
    }

    /// <summary>
    /// Returns what is waiting, after adding the packets that fell due; with nothing waiting it
    /// waits up to the read timeouts (or the next packet) first.
    /// </summary>
    internal static unsafe partial int ReadFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4)
    {
        var port = PortOf(p0);
        if (port == null) return 0;
        uint timeout = port.Timeouts.ReadTotalTimeoutConstant + port.Timeouts.ReadTotalTimeoutMultiplier * p2;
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
                while (n < p2 && port.Pending.Count > 0) ((byte*)p1)[n++] = port.Pending.Dequeue();
            }
            if (n > 0 || DateTime.UtcNow >= deadline) break;
            Thread.Sleep(5);
        }
        if (p3 != null) *p3 = n;
        return 1;
    }
}
