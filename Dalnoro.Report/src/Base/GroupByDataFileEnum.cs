/*
 * Single-bit flags that combine with OR; for example, Employee|Time gives 3.
 */
using System;
using Dalnoro.Common;

namespace Dalnoro.Report.Base;

[Flags]
public enum GroupByDataFileEnum
{
    None=0,
    Employee=1,
    Time=2,
    Card=4,
    Shift=8,
    Device=16
}
