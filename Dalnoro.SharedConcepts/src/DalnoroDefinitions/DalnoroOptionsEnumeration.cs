/*
 * Single-bit flags from 1 to 16 that combine with |; for example, HumanResource|SelfService is 2|4
 * = 6.
 */
using System;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{   
    [Flags]
    public enum DalnoroOptionsEnumeration : short
    {
        RequestService = 1,
        HumanResource = 2,
        SelfService = 4,
        AutoDalnoroView = 8,
        CollectAttendance = 16
    }
}
