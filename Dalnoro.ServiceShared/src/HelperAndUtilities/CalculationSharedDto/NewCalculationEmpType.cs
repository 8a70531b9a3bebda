/*
 * A plain mutable holder of three integers, EmpType_No, SavedMor and AutoIncTotalSeconds; each
 * property reads and writes its private backing field with no checks.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class NewCalculationEmpType
    {
        private int empType_No;
        private int savedMor;
        private int autoIncTotalSeconds;

        public NewCalculationEmpType()
        {
        }

        public int EmpType_No { get => empType_No; set => empType_No = value; }
        public int SavedMor { get => savedMor; set => savedMor = value; }
        public int AutoIncTotalSeconds { get => autoIncTotalSeconds; set => autoIncTotalSeconds = value; }
    }
}
