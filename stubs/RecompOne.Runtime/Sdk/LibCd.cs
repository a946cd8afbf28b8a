// Stand-in for the PlayStation CD library calls, working on the mounted disc: no drive timing,
// commands finish at once and their callbacks come at the next interrupt poll.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk;

public static class LibCd
{
    // Command numbers and interrupt results of the drive.
    private const uint Setloc = 2, ReadN = 6, Standby = 7, Stop = 8, Pause = 9, Init = 10, Setmode = 14, SeekL = 21, SeekP = 22, ReadS = 27;
    private const uint DataReady = 1, Complete = 2, DiskError = 5;
    // Drive status bits: motor on, reading.
    private const byte MotorOn = 0x02, Reading = 0x20;
    // Mode bit: whole 2340-byte sectors instead of their 2048 data bytes.
    private const uint ModeSize1 = 0x20;

    private static uint _syncCallback, _readyCallback, _readCallback, _dataCallback;
    private static int _lba;
    private static uint _mode, _lastCom;
    private static bool _reading;
    private static byte[] _sector = new byte[2048];
    private static int _sectorAt;

    private static byte Status => (byte)(MotorOn | (_reading ? Reading : 0));

    public static void CdInit(CpuContext c, IMemory m)
    {
        _syncCallback = _readyCallback = _readCallback = _dataCallback = 0;
        _reading = false;
        _mode = _lastCom = 0;
        c.V0 = 1;
    }

    public static void CdReset(CpuContext c, IMemory m)
    {
        _reading = false;
        c.V0 = 1;
    }

    public static void CdFlush(CpuContext c, IMemory m) { }

    public static void CdStatus(CpuContext c, IMemory m) => c.V0 = Status;

    public static void CdMode(CpuContext c, IMemory m) => c.V0 = _mode;

    public static void CdLastCom(CpuContext c, IMemory m) => c.V0 = _lastCom;

    public static void CdMix(CpuContext c, IMemory m) => c.V0 = 1;

    /// <summary>CdSearchFile(CdlFILE *fp, char *name): fills fp (position, size, name) and returns it, or 0.</summary>
    public static void CdSearchFile(CpuContext c, IMemory m)
    {
        string name = Bios.Bios.ReadString(m, c.A1);
        if (m.Cd == null || !m.Cd.Fs.TryFind(name, out int lba, out int size))
        {
            c.V0 = 0;
            return;
        }
        WritePosition(m, c.A0, lba);
        m.WriteU32(c.A0 + 4, (uint)size);
        string file = name[(name.LastIndexOf('\\') + 1)..];
        for (int i = 0; i < 16; i++)
            m.WriteU8(c.A0 + 8 + (uint)i, i < Math.Min(file.Length, 15) ? (byte)file[i] : (byte)0);
        c.V0 = c.A0;
    }

    /// <summary>CdControl(com, param, result): issues a drive command; 1 when accepted.</summary>
    public static void CdControl(CpuContext c, IMemory m)
    {
        uint com = c.A0 & 0xFF;
        _lastCom = com;
        if (c.A1 != 0)
        {
            if (com == Setmode)
                _mode = m.ReadU8(c.A1);
            else if (com is Setloc or ReadN or ReadS or SeekL or SeekP)
                _lba = ReadPosition(m, c.A1);
        }
        if (com is ReadN or ReadS && !_reading)
        {
            _reading = true;
            Interrupts.Post(NextSector);
        }
        else if (com is Standby or Stop or Pause or Init)
            _reading = false;
        if (c.A2 != 0)
            m.WriteU8(c.A2, Status);
        Raise(_syncCallback, Complete);
        c.V0 = 1;
    }

    public static void CdControlB(CpuContext c, IMemory m) => CdControl(c, m);

    public static void CdControlF(CpuContext c, IMemory m) => CdControl(c, m);

    /// <summary>CdRead(sectors, buf, mode): reads whole sectors from the last Setloc position into RAM.</summary>
    public static void CdRead(CpuContext c, IMemory m)
    {
        int start = _lba;
        uint at = c.A1;
        _mode = c.A2 & 0xFF;
        for (int i = 0; i < (int)c.A0; i++)
        {
            LoadSector(m);
            foreach (byte b in _sector)
                m.WriteU8(at++, b);
        }
        Dispatcher.LoadAtLba(start);
        Raise(_readCallback, Complete);
        c.V0 = 1;
    }

    /// <summary>CdReadSync(mode, result): the sectors still to come, 0 here since reads end at once.</summary>
    public static void CdReadSync(CpuContext c, IMemory m)
    {
        if (c.A1 != 0)
            m.WriteU8(c.A1, Status);
        c.V0 = 0;
    }

    /// <summary>CdSync(mode, result): the last command's result, always complete.</summary>
    public static void CdSync(CpuContext c, IMemory m)
    {
        if (c.A1 != 0)
            m.WriteU8(c.A1, Status);
        c.V0 = Complete;
    }

    /// <summary>CdReady(mode, result): data ready while the drive reads, else nothing pending.</summary>
    public static void CdReady(CpuContext c, IMemory m)
    {
        if (c.A1 != 0)
            m.WriteU8(c.A1, Status);
        c.V0 = _reading ? DataReady : 0;
    }

    /// <summary>CdGetSector(buf, words): copies the next words of the ready sector into RAM.</summary>
    public static void CdGetSector(CpuContext c, IMemory m)
    {
        int n = Math.Min((int)c.A1 * 4, _sector.Length - _sectorAt);
        for (int i = 0; i < n; i++)
            m.WriteU8(c.A0 + (uint)i, _sector[_sectorAt + i]);
        _sectorAt += n;
        c.V0 = 1;
    }

    /// <summary>CdGetSector2(buf, words): the same transfer, whose end is reported to the data callback.</summary>
    public static void CdGetSector2(CpuContext c, IMemory m)
    {
        CdGetSector(c, m);
        Raise(_dataCallback, 0);
    }

    public static void CdDataSync(CpuContext c, IMemory m) => c.V0 = 0;

    public static void CdSyncCallback(CpuContext c, IMemory m) => c.V0 = Swap(ref _syncCallback, c.A0);

    public static void CdReadyCallback(CpuContext c, IMemory m) => c.V0 = Swap(ref _readyCallback, c.A0);

    public static void CdReadCallback(CpuContext c, IMemory m) => c.V0 = Swap(ref _readCallback, c.A0);

    public static void CdDataCallback(CpuContext c, IMemory m) => c.V0 = Swap(ref _dataCallback, c.A0);

    private static uint Swap(ref uint callback, uint value)
    {
        uint old = callback;
        callback = value;
        return old;
    }

    // The callback runs at the next poll, as the drive's interrupt would call it.
    private static void Raise(uint callback, uint result)
    {
        if (callback != 0)
            Interrupts.PostGuest(callback, result);
    }

    // While the drive reads (ReadN/ReadS), each poll makes the next sector ready.
    private static void NextSector(CpuContext c, IMemory m)
    {
        if (!_reading)
            return;
        if (m.Cd == null || _lba >= m.Cd.Fs.Sectors)
        {
            _reading = false;
            if (_readyCallback != 0)
                Interrupts.CallGuest(c, m, _readyCallback, DiskError, 0);
            return;
        }
        LoadSector(m);
        if (_readyCallback != 0)
            Interrupts.CallGuest(c, m, _readyCallback, DataReady, 0);
        Interrupts.Post(NextSector);
    }

    // Makes the sector at the read position the ready one and moves on: its 2048 data bytes, or
    // for 2340-byte mode header and subheader of a form-1 data sector before them.
    private static void LoadSector(IMemory m)
    {
        byte[] data = m.Cd?.Fs.ReadSector(_lba) ?? new byte[2048];
        if ((_mode & ModeSize1) != 0)
        {
            var raw = new byte[2340];
            Msf(_lba).CopyTo(raw, 0);
            raw[3] = 2;
            raw[6] = raw[10] = 0x08;
            data.CopyTo(raw, 12);
            data = raw;
        }
        _sector = data;
        _sectorAt = 0;
        _lba++;
    }

    // A sector's position as BCD minute, second and sector, counted from the disc's start (LBA 0 is 00:02:00).
    private static byte[] Msf(int lba)
    {
        int msf = lba + 150;
        return [Bcd(msf / 4500), Bcd(msf / 75 % 60), Bcd(msf % 75)];
    }

    private static void WritePosition(IMemory m, uint address, int lba)
    {
        byte[] msf = Msf(lba);
        for (uint i = 0; i < 3; i++)
            m.WriteU8(address + i, msf[i]);
        m.WriteU8(address + 3, 0);
    }

    private static int ReadPosition(IMemory m, uint address) =>
        (FromBcd(m.ReadU8(address)) * 60 + FromBcd(m.ReadU8(address + 1))) * 75 + FromBcd(m.ReadU8(address + 2)) - 150;

    private static byte Bcd(int v) => (byte)(v / 10 << 4 | v % 10);

    private static int FromBcd(byte b) => (b >> 4) * 10 + (b & 0xF);
}
