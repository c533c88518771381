/*
 * Bit flags that describe a transaction's options; callers combine them with bitwise OR.
 */
using System;

namespace Obvetor.DBAccess.Implementation
{
    /// <summary>
    /// Each member is its own power of two and none is zero, so each option in a combination stays
    /// testable.
    /// </summary>
    [Flags, Serializable]
    public enum ObvetorDBTransactionBehavior
    {
        Consistency = 0x01,
        Concurrency = 0x02,
        Shared = 0x04,
        Protected = 0x08,
        Exclusive = 0x010,
        Wait = 0x020,
        NoWait = 0x040,
        Read = 0x080,
        Write = 0x0100,
        LockRead = 0x0200,
        LockWrite = 0x0400,
        ReadCommitted = 0x0800,
        Autocommit = 0x01000,
        RecVersion = 0x02000,
        NoRecVersion = 0x04000,
        RestartRequests = 0x08000,
        NoAutoUndo = 0x010000,
    }
}
