/*
 * Keeps one process-wide set of blocked session ids in static fields, so every caller shares the
 * same list. Blocking, checking and unblocking each take the same lock before touching the set.
 */
using System.Collections.Generic;

namespace Dalnoro.Web.Assets;

public class BlockedSessionManager
{
    private static readonly HashSet<string> BlockedSessions = new HashSet<string>();
    private static readonly object LockObject = new object();
        
    public static void BlockSession(string sessionId)
    {
        // Null, empty or whitespace ids are ignored, and blocking an id twice still leaves a
        // single entry.
        if (!string.IsNullOrWhiteSpace(sessionId))
        {
            lock (LockObject)
            {
                BlockedSessions.Add(sessionId);
            }
        }
    }
        
    public static bool IsSessionBlocked(string sessionId)
    {
        lock (LockObject)
        {
            return BlockedSessions.Contains(sessionId);
        }
    }
        
    public static void UnblockSession(string sessionId)
    {
        lock (LockObject)
        {
            BlockedSessions.Remove(sessionId);
        }
    }

    public static bool HasAnyBlockedSessions()
    {
        return BlockedSessions.Count > 0;
    }
}
