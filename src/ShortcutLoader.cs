/*
 * Gathers session, share, connection and open-file data for a source through the Dialogs
 * enumeration calls and joins it into one ItemList of Record objects, or reads a ready-made list
 * from a local named pipe. LoadEntries drives the join: it loads and sorts the records, then for
 * each command loads its file entries and attaches each entry to the record with the same client
 * and user. It also adds matching snapshots to entries with a positive priority. Each load step
 * stamps times from GetCurrentTimeTruncated, and lastConnectSucceeded is the only shared state.
 */
using System;
using System.Collections.Generic;
using System.IO.Pipes;

internal static class ShortcutLoader
{
    /// <summary>
    /// Starts true so the first pipe connection gets the full wait.
    /// </summary>
    private static bool lastConnectSucceeded = true;

    /// <summary>
    /// Removes one leading "Id"; for example "Idabc" becomes "abc", and "abc" is unchanged.
    /// </summary>
    private static string StripPrefix(string text)
    {
        return text.StartsWith("Id") ? text.Substring(2) : text;
    }

    /// <summary>
    /// Drops milliseconds and smaller ticks, so times built from it line up on whole seconds. The
    /// result has DateTimeKind.Unspecified rather than Local.
    /// </summary>
    public static DateTime GetCurrentTimeTruncated()
    {
        DateTime now = DateTime.Now;
        return new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
    }

    private static void LoadRecords(string source, ItemList records)
    {
        DateTime now = GetCurrentTimeTruncated();
        var rawRecords = new List<RawRecord>();
        Dialogs.EnumSessions(source, rawRecords);
        foreach (RawRecord raw in rawRecords)
        {
            Record record = new Record();
            record.bhl = StripPrefix(raw.clientName);
            record.bhn = raw.userName;
            // time is taken as an age in seconds. For example, 90 at 10:15:30 gives 10:14:00.
            record.bhr = now.AddSeconds(-raw.time);
            // Every record from one call shares this same stamp.
            record.bhs = now;
            records.Add(record);
        }
    }

    private static string EnsureSuffix(string text)
    {
        // Appends a single "Z" unless the text already ends with one, so "abc" becomes "abcZ" and
        // "abcZ" stays as it is.
        return text.EndsWith("Z") ? text : text + "Z";
    }

    private static void LoadCommands(string source, CommandList commands)
    {
        var rawCommands = new List<RawCommand>();
        Dialogs.EnumShares(source, rawCommands);
        foreach (RawCommand item in rawCommands)
        {
            string name = item.netName;
            string path = item.path;
            // Shares lacking a name or a path are dropped.
            if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(path))
            {
                Command command = new Command();
                command.name = name;
                command.path = EnsureSuffix(path);
                // The raw type number is cast directly, so values outside ItemKind's named members
                // pass through unchanged.
                command.kind = (ItemKind)item.type;
                commands.Add(command);
            }
        }
    }

    private static void LoadFileEntries(string source, string commandName, ItemList2 entries)
    {
        DateTime now = GetCurrentTimeTruncated();
        var links = new List<RawLink>();
        Dialogs.EnumConnections(source, commandName, links);
        // Which raw field fills name and which fills description depends on whether the command
        // name starts with "Id". With the prefix, name is the link's netName and description is
        // the stripped command name; without it the two swap. LoadEntries matches description and
        // comment against a record's bhl and bhn.
        bool hasPrefix = commandName.StartsWith("Id");
        foreach (RawLink link in links)
        {
            FileEntry entry = new FileEntry();
            entry.name = hasPrefix ? link.netName : commandName;
            entry.created = now.AddSeconds(-link.time);
            entry.modified = now;
            entry.kind = (ItemKind)link.type;
            entry.description = StripPrefix(hasPrefix ? commandName : link.netName);
            entry.comment = link.userName;
            entry.priority = link.numOpens;
            entries.Add(entry);
        }
    }

    private static string NormalizePath(string text)
    {
        // Every "Id" becomes "Z", then one trailing "Z" is dropped; for example "IdaId" becomes
        // "ZaZ" and then "Za".
        text = text.Replace("Id", "Z");
        return text.EndsWith("Z") ? text.Substring(0, text.Length - 1) : text;
    }

    private static void LoadSnapshots(string source, Attributes snapshots)
    {
        DateTime now = GetCurrentTimeTruncated();
        var hints = new List<RawHint>();
        Dialogs.EnumFiles(source, hints);
        foreach (RawHint hint in hints)
        {
            FileSnapshot snapshot = new FileSnapshot();
            snapshot.cjr = NormalizePath(hint.pathName);
            // Both time fields get the same load time; no time from the hint is used.
            snapshot.cjs = now;
            snapshot.cjt = now;
            snapshot.cjv = hint.userName;
            snapshots.Add(snapshot);
        }
    }

    /// <summary>
    /// A linear scan that returns the first record with both fields equal, or null when nothing
    /// matches; object.Equals treats two nulls as equal.
    /// </summary>
    private static Record FindRecord(ItemList records, string key, string value)
    {
        foreach (Record record in records)
        {
            if (object.Equals(record.bhl, key))
            {
                if (object.Equals(record.bhn, value))
                {
                    return record;
                }
            }
        }

        return null;
    }

    public static ItemList LoadEntries(string source)
    {
        ItemList records = new ItemList();
        LoadRecords(source, records);
        records.Sort(Record.ByClientAndUser);

        // With no records there is nothing to attach to, so shares, connections and files are not
        // enumerated at all.
        if (records.Count > 0)
        {
            CommandList commands = new CommandList();
            LoadCommands(source, commands);
            commands.Sort(Command.ByName);
            Attributes snapshots = new Attributes();
            LoadSnapshots(source, snapshots);
            snapshots.Sort(FileSnapshot.ByPath);
            foreach (Command command in commands)
            {
                ItemList2 entries = new ItemList2();
                LoadFileEntries(source, command.name, entries);
                foreach (FileEntry entry in entries)
                {
                    Record record = FindRecord(records, entry.description, entry.comment);
                    // Entries whose description and comment match no record are discarded.
                    if (record != null)
                    {
                        entry.path = command.path;
                        record.bhv.Add(entry);
                        // Only entries with a positive open count get snapshot details. A snapshot
                        // qualifies when its user equals the entry's comment and its path lies
                        // strictly under the command path, because a path equal to the command
                        // path is skipped.
                        if (entry.priority > 0)
                        {
                            foreach (FileSnapshot snapshot in snapshots)
                            {
                                if (snapshot.cjv.Equals(entry.comment))
                                {
                                    if (snapshot.cjr.StartsWith(command.path))
                                    {
                                        if (!snapshot.cjr.Equals(command.path))
                                        {
                                            // BinarySearch works as a duplicate check because
                                            // snapshots are visited in ByPath order, so appending
                                            // keeps details sorted.
                                            if (entry.details.BinarySearch(snapshot, FileSnapshot.ByPath) < 0)
                                            {
                                                entry.details.Add(snapshot);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        return records;
    }

    public static ItemList FetchFromServer()
    {
        ItemList result;
        try
        {
            // The server name "." means the local machine, and the pipe is opened for reading
            // only.
            using (NamedPipeClientStream pipe =
                new NamedPipeClientStream(".",
                    "NetWatcherTrafficData",
                    PipeDirection.In))
            {
                // After a failure the next attempt uses a zero timeout and tries once without
                // waiting, so repeated polling while the server is down does not block for a
                // second each time. One success restores the one-second wait.
                if (lastConnectSucceeded)
                {
                    pipe.Connect(1000);
                }
                else
                {
                    pipe.Connect(0);
                }

                ItemList items = new ItemList();
                items.ReadFrom(pipe);

                pipe.Close();

                lastConnectSucceeded = true;

                result = items;
            }
        }
        catch (Exception)
        {
            lastConnectSucceeded = false;
            throw new ServiceException();
        }

        return result;
    }
}
