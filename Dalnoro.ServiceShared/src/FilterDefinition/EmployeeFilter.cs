/*
 * Filter criteria holding lists of EmployeeNumbers as int and PersNumbers as 64-bit integers.
 */
using System;
using System.Collections.Generic;

namespace Dalnoro.ServiceShared.FilterDefinition
{
    public class EmployeeFilter
    {
        public List<int> EmployeeNumbers { get; set; }
        public List<Int64> PersNumbers { get; set; }
    }
}
