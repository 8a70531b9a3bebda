/*
 * Holds one mobile-device record for an employee, with a date, a user role, a provider and an
 * IMEI.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class EmployeeMobileData
    {
        public int ID {get;set;}
        public long Emp_No{get;set;}
        public System.DateTime Date {get;set;}
        public int UserRole {get;set;}
        public string Provider {get;set;}
        public string IMEI{get;set;}
    }
}
