/*
 * Carries a validation result: employee identity, monitored data files, an error message with a
 * byte type code, a status, an int-to-int map and printing settings.
 */
namespace Dalnoro.SharedConcepts.SelfDto
{
    using DalnoroDefinitions;
    using System.Collections.Generic;
    public class DtoResultOfValidationSelf
    {
        public long EmpNo { get; set; }
        public string EmployeeName { get; set; }
        public string EmployeeFamily { get; set; }
        public List<DtoDataFileForMonitoring> DataFiles { get; set; }
        public string ErrorMessage { get; set; }
        public byte ErrorMessageType { get; set; }
        public OperationResultStatus ResultStatus { get; set; }
        /// <summary>
        /// Null until assigned, like DataFiles.
        /// </summary>
        public Dictionary<int,int> ServedFoods { get; set; }
        public bool CanBePrinted { get; set; }
        public string PrinterName { get; set; }
    }
}
