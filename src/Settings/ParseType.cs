/*
 * Bit-flag parse categories that combine; All (31) sets all five nonzero bits.
 */
using System;

namespace BraroVik.Settings
{
    [Flags()]
    public enum ParseType
    {
        None = 0,
        Battle = 1,
        Loot = 2,
        Digging = 4,
        RawChat = 8,
        Salvage = 16,
        All = 31
    }
}
