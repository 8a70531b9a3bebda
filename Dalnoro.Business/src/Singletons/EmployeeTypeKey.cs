namespace Singletons
{
    /// <summary>
    /// Pairs an employee id with a type code; the calculation engine's filters pick pairs by Type
    /// and read EmployeeId from them.
    /// </summary>
    internal sealed class EmployeeTypeKey<TEmployeeId, TType>
    {
        private readonly TEmployeeId employeeId;

        private readonly TType type;

        public EmployeeTypeKey(TEmployeeId employeeId, TType type)
        {
            this.employeeId = employeeId;
            this.type = type;
        }

        public TEmployeeId EmployeeId
        {
            get
            {
                return employeeId;
            }
        }

        public TType Type
        {
            get
            {
                return type;
            }
        }
    }
}
