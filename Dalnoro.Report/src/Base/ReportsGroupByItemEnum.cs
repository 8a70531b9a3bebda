/*
 * Single-bit grouping flags that combine with OR; for example, Section|Date gives 10, and None is
 * 0.
 */
using System;
using Dalnoro.Common;

namespace Dalnoro.Report.Base;

[Flags]
public enum ReportsGroupByItemEnum
{
    None=0,
    Employee = 1,
    Section = 2,
    Card = 4,
    Date = 8,
    Group = 16,
    Position = 32,
    Grade = 64,
    EmpType = 128,
    Shift = 256,
    DeviceCode = 512
}
