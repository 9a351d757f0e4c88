/*
 * Each public method runs one netapi32 enumeration for the server at a fixed information level. It
 * passes the status, buffer and entry count to Append, which copies the entries into the caller's
 * list and frees the buffer. The level decides the struct layout: sessions use 10 with RawRecord,
 * shares 2 with RawCommand, connections 1 with RawLink, and open files 3 with RawHint, so a level
 * and its struct must change together. Entries are added to whatever the list already holds;
 * nothing is cleared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

/// <summary>
/// Reads a server's sessions, shares, connections and open files through the Windows server API.
/// A null server is the local machine.
/// </summary>
internal static class Dialogs
{
    // MAX_PREFERRED_LENGTH: everything in one call.
    private const int MaxPreferredLength = -1;

    /// <summary>
    /// CharSet.Auto matches the string width the Raw structs marshal with, since they use
    /// CharSet.Auto too.
    /// </summary>
    [DllImport("netapi32.dll", CharSet = CharSet.Auto)]
    private static extern int NetSessionEnum(string serverName, string clientName, string userName, int level,
        out IntPtr buffer, int preferredMaxLength, out int entriesRead, out int totalEntries, IntPtr resumeHandle);

    [DllImport("netapi32.dll", CharSet = CharSet.Auto)]
    private static extern int NetShareEnum(string serverName, int level,
        out IntPtr buffer, int preferredMaxLength, out int entriesRead, out int totalEntries, IntPtr resumeHandle);

    [DllImport("netapi32.dll", CharSet = CharSet.Auto)]
    private static extern int NetConnectionEnum(string serverName, string qualifier, int level,
        out IntPtr buffer, int preferredMaxLength, out int entriesRead, out int totalEntries, IntPtr resumeHandle);

    [DllImport("netapi32.dll", CharSet = CharSet.Auto)]
    private static extern int NetFileEnum(string serverName, string basePath, string userName, int level,
        out IntPtr buffer, int preferredMaxLength, out int entriesRead, out int totalEntries, IntPtr resumeHandle);

    [DllImport("netapi32.dll", CharSet = CharSet.Auto)]
    private static extern int NetApiBufferFree(IntPtr buffer);

    public static void EnumSessions(string server, List<RawRecord> records)
    {
        IntPtr buffer;
        int entriesRead, totalEntries;
        // Null client and user names ask for every session rather than filtering by either.
        int status = NetSessionEnum(server, null, null, 10, out buffer, MaxPreferredLength, out entriesRead, out totalEntries, IntPtr.Zero);
        Append(status, buffer, entriesRead, records);
    }

    public static void EnumShares(string server, List<RawCommand> commands)
    {
        IntPtr buffer;
        int entriesRead, totalEntries;
        int status = NetShareEnum(server, 2, out buffer, MaxPreferredLength, out entriesRead, out totalEntries, IntPtr.Zero);
        Append(status, buffer, entriesRead, commands);
    }

    public static void EnumConnections(string server, string qualifier, List<RawLink> links)
    {
        IntPtr buffer;
        int entriesRead, totalEntries;
        // The qualifier selects whose connections are listed, a share or a client, and decides
        // what RawLink.netName holds.
        int status = NetConnectionEnum(server, qualifier, 1, out buffer, MaxPreferredLength, out entriesRead, out totalEntries, IntPtr.Zero);
        Append(status, buffer, entriesRead, links);
    }

    public static void EnumFiles(string server, List<RawHint> hints)
    {
        IntPtr buffer;
        int entriesRead, totalEntries;
        int status = NetFileEnum(server, null, null, 3, out buffer, MaxPreferredLength, out entriesRead, out totalEntries, IntPtr.Zero);
        Append(status, buffer, entriesRead, hints);
    }

    /// <summary>
    /// Appends the count structs that the buffer holds and frees it. A status other than 0 throws
    /// Win32Exception, and then there is no buffer to read.
    /// </summary>
    private static void Append<T>(int status, IntPtr buffer, int count, List<T> list)
    {
        if (status != 0)
        {
            throw new Win32Exception(status);
        }

        // Entries sit back to back, so entry i starts at buffer + i * size; for RawRecord in a
        // 64-bit process, two string pointers and two ints give 24 bytes, which puts entry 2 at
        // offset 48.
        int size = Marshal.SizeOf<T>();
        for (int i = 0; i < count; i++)
        {
            list.Add(Marshal.PtrToStructure<T>(buffer + i * size));
        }
        // PtrToStructure has already copied each string field into a managed string, so the buffer
        // can be freed once the loop ends without the list pointing into it.
        NetApiBufferFree(buffer);
    }
}
