/*
 * Looks up users through WFService and builds a UserActiveRow session object from the returned
 * DtoUser. The password, Active Directory and by-name lookups share one path: fetch the user, set
 * CurrentUserInfo to a minimal row, then, if the user has an employee number, load the employee
 * summary and roles. A user without an employee number gets a standalone row only when
 * WF_AccessDomain is 1; everyone else gets null. Passwords are hashed with ToSha512 before they go
 * to the service. Other members change passwords, edit users, list users and read an employee's
 * daily work times.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using WorkFlows.Model;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System.Web;
using Dalnoro.SharedConcepts;

namespace WorkFlows.SqlDal
{
    public partial class Users : BaseDAL
    {
        public Users(WorkFlowsDatabase owner) : base(owner) { }
        public bool IsActiveDirectoryMode(string usernameFull)
        {
            return WFService.UserVerifyInActiveDirectoryModeBoolean(usernameFull);
        }
        public DtoSoftwareInformation GetSoftwareInfo()
        {
            return WFService.GetSoftwareInformation();
        }
        /// <summary>
        /// Of the three lookups, only this one stores the hashed password in UserPassword on the
        /// returned row.
        /// </summary>
        public UserActiveRow GetByIdAndPassword(string username, string password)
        {
            // The service receives the SHA-512 hash, so stored passwords must be hashed the same
            // way for a match.
            DtoUser user = WFService.UserVerifyInUsernamePasswordMode(username, StringMethods.ToSha512(password));
            if (user == null)
                return null;
            // CurrentUserInfo is set before the employee lookup and stays set even if null is
            // returned later.
            CurrentUserInfo = new UserActiveRow() { UserId = user.UserId, Username = user.Username };
            List<WFEmployeeRoleRow> roles;
            // Emp_No is nullable; a null, zero or negative value takes the no-employee path below.
            if (user.Emp_No != null && user.Emp_No > 0)
            {
                var emp = WorkFlowsDatabase.Instance.Employee.GetSummaryInfoByEmpNo((int)user.Emp_No);
                roles = WorkFlowsDatabase.Instance.WFEmployeeRole.Get((int)user.Emp_No);
                // For WF_AccessDomain 1, a role with RoleId 0 is appended to the employee's own
                // roles.
                if (user.WF_AccessDomain == 1)//Dar nazar gerftan takiid tahb ekhtiar
                    roles.Add(new WFEmployeeRoleRow() { Emp_No = (int)user.Emp_No, RoleId = 0 });
                // EmpImg and SignatureImg are left null, and a missing Grp_No becomes GrpNo 0.
                return new UserActiveRow()
                {
                    BranchCode = user.BranchCode,
                    UserId = user.UserId,
                    EmpNo = emp.Emp_No,
                    SecNo = emp.Sec_No,
                    PersNo = emp.Pers_No,
                    Section = emp.SectionTitle,
                    Name = emp.Name,
                    Family = emp.Family,
                    GrpNo = (int)emp.Grp_No.GetValueOrDefault(),
                    EndDate = (emp.End_Date?.ToDateTime() ?? DateTime.Now.AddDays(100)),
                    IsUniq = emp.Emp_Type == 3 || emp.Is_Uniq == 2,
                    SysActive = emp.Sys_Active,
                    IsCut = emp.IsCut,

                    EmpImg = null,
                    SignatureImg = null,
                    
                    EmployeeRoles = roles,
                    Username = username,
                    UserPassword = StringMethods.ToSha512(password),
                    Gender=emp.Gender,
                };
            }
            // Reached only for users without an employee number. The row takes a fixed Name, uses
            // the username as Family, and sets GrpNo 0, SysActive true and an end date 100 days
            // ahead.
            if (user.WF_AccessDomain == 1)//راهبر
            {
                // The single role uses Emp_No -1 and RoleId 0, since there is no employee record
                // to attach it to.
                roles = new List<WFEmployeeRoleRow>() { new WFEmployeeRoleRow() { Emp_No = -1, RoleId = 0 } };
                return new UserActiveRow() { BranchCode=user.BranchCode,UserId = user.UserId, Name = "راهبر", Family = user.Username, GrpNo = 0, EndDate = DateTime.Now.AddDays(100), SysActive = true, IsCut = false, EmployeeRoles = roles, Username = username, UserPassword = StringMethods.ToSha512(password) };
            }
            // A user without an employee number and with any other WF_AccessDomain gets null.
            return null;
            
        }
        /// <summary>
        /// Uses the same flow as GetByIdAndPassword, but the service checks only the username, and
        /// the returned row carries no password.
        /// </summary>
        public UserActiveRow VerifyInActiveDirectoryMode(string username)
        {
            DtoUser user = WFService.UserVerifyInActiveDirectoryMode(username);
            if (user == null)
                return null;
            CurrentUserInfo = new UserActiveRow() { UserId = user.UserId, Username = user.Username };
            List<WFEmployeeRoleRow> roles;
            if (user.Emp_No != null && user.Emp_No > 0)
            {
                var emp = WorkFlowsDatabase.Instance.Employee.GetSummaryInfoByEmpNo((int)user.Emp_No);
                roles = WorkFlowsDatabase.Instance.WFEmployeeRole.Get((int)user.Emp_No);
                if (user.WF_AccessDomain == 1)//Dar nazar gerftan takiid tahb ekhtiar
                    roles.Add(new WFEmployeeRoleRow() { Emp_No = (int)user.Emp_No, RoleId = 0 });
                return new UserActiveRow()
                {
                    BranchCode=user.BranchCode,
                    UserId = user.UserId,
                    EmpNo = emp.Emp_No,
                    PersNo = emp.Pers_No,
                    SecNo = emp.Sec_No,
                    Section = emp.SectionTitle,
                    Name = emp.Name,
                    Family = emp.Family,
                    GrpNo = (int)emp.Grp_No.GetValueOrDefault(),
                    EndDate = (emp.End_Date?.ToDateTime() ?? DateTime.Now.AddDays(100)),
                    IsUniq = emp.Emp_Type == 3 || emp.Is_Uniq == 2,
                    SysActive = emp.Sys_Active,
                    IsCut = emp.IsCut,

                    EmpImg = null,
                    SignatureImg = null,
                    
                    EmployeeRoles = roles,
                    Username = username
                };
            }
            if (user.WF_AccessDomain == 1)//راهبر
            {
                roles = new List<WFEmployeeRoleRow> ( ) { new WFEmployeeRoleRow() { Emp_No = -1, RoleId = 0 }};
                return new UserActiveRow() { BranchCode=user.BranchCode,UserId = user.UserId, Name = "راهبر", Family = user.Username, GrpNo = 0, EndDate = DateTime.Now.AddDays(100), SysActive = true, IsCut = false, EmployeeRoles = roles,Username=username };
            }
            return null;

        }
        /// <summary>
        /// Uses the same flow again without checking any credential. CurrentUserInfo is still
        /// overwritten with the fetched user.
        /// </summary>
        public UserActiveRow GetByUsername(string username)
        {
            DtoUser user = WFService.UserGetByUsername(username);
            if (user == null)
                return null;
            CurrentUserInfo = new UserActiveRow() { UserId = user.UserId, Username = user.Username };
            List<WFEmployeeRoleRow> roles;
            if (user.Emp_No != null && user.Emp_No > 0)
            {
                var emp = WorkFlowsDatabase.Instance.Employee.GetSummaryInfoByEmpNo((int)user.Emp_No);
                roles = WorkFlowsDatabase.Instance.WFEmployeeRole.Get((int)user.Emp_No);
                if (user.WF_AccessDomain == 1)//Dar nazar gerftan takiid tahb ekhtiar
                    roles.Add(new WFEmployeeRoleRow() { Emp_No = (int)user.Emp_No, RoleId = 0 });
                return new UserActiveRow()
                {
                    BranchCode = user.BranchCode,
                    UserId = user.UserId,
                    EmpNo = emp.Emp_No,
                    PersNo = emp.Pers_No,
                    SecNo = emp.Sec_No,
                    Section = emp.SectionTitle,
                    Name = emp.Name,
                    Family = emp.Family,
                    GrpNo = (int)emp.Grp_No.GetValueOrDefault(),
                    EndDate = (emp.End_Date?.ToDateTime() ?? DateTime.Now.AddDays(100)),
                    IsUniq = emp.Emp_Type == 3 || emp.Is_Uniq == 2,
                    SysActive = emp.Sys_Active,
                    IsCut = emp.IsCut,

                    EmpImg = null,
                    SignatureImg = null,
                    
                    EmployeeRoles = roles,
                    Username = username
                };
            }
            if (user.WF_AccessDomain == 1)//راهبر
            {
                roles = new List<WFEmployeeRoleRow> { new WFEmployeeRoleRow() { Emp_No = -1, RoleId = 0 } };

                return new UserActiveRow() { BranchCode = user.BranchCode, UserId = user.UserId, Name = "راهبر", Family = user.Username, GrpNo = 0, EndDate = DateTime.Now.AddDays(100), SysActive = true, IsCut = false, EmployeeRoles = roles , Username = username };
            }
            return null;

        }

        /// <summary>
        /// Both passwords are hashed before the call, and true is returned whenever the service
        /// call finishes without throwing.
        /// </summary>
        public bool ChangePassword(string username, string password, string oldpassword)
        {
            WFService.ChangePasswordByUser(username,StringMethods.ToSha512(oldpassword), StringMethods.ToSha512(password));
            return true;
        }
        /// <summary>
        /// Sets the new hash without checking the old password, and returns true whenever the call
        /// returns.
        /// </summary>
        public bool ChangePassword(string username,  string password)
        {
            WFService.UserChangePassword(username,StringMethods.ToSha512(password));
            return true;
        }
        public DtoWorkDataDayRelatedInfo GetStartTimeAndEndTimeByEmp(int empNo)
        {
            // Uses the current date and time as the shift date.
            return GetStartTimeAndEndTimeByDate(empNo, DateTime.Now);
        }
        public DtoWorkDataDayRelatedInfo GetStartTimeAndEndTimeByDate(int empNo, DateTime shiftDate)
        {
            var prg = WorkFlowsDatabase.Instance.Employee.GetWorkProgram(empNo, shiftDate);
            if (prg == null)
                return null;
            // Returns null when there is no work program, and otherwise the first DailyInformation
            // entry, or null when that list is empty.
            return prg.DailyInformation.FirstOrDefault();
        }

        public bool Insert(string userName, string userPass, DateTime expireDate)
        {
            return true;
        }

        public bool Update(Guid userId, string userName, string userPass, DateTime expireDate)
        {
            // ExpireDate passes through ToPersianDateInt, and the password is stored as its
            // SHA-512 hash.
            DtoUser userDto = new DtoUser {ExpireDate=expireDate.ToPersianDateInt(),Password=StringMethods.ToSha512(userPass),Username=userName,UserId=userId };
            WFService.UserEdit(userDto);
            return true;
        }
        public bool Delete(Guid userId)
        {
            return true;
        }
        public DataTable GetUsers()
        {
            // An always-true criteria makes the service return every user, and BaseDAL.ToDataTable
            // turns the list into rows.
            var criteria = Dalnoro.Common.Predicate.Criteria<DtoUser>.True();
            var servicePredicateBuilder = new Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoUser>()
            {
                Criteria = criteria
            };
            return BaseDAL.ToDataTable(WFService.UserExtendedInformationGetList(servicePredicateBuilder));
        }
        public bool GetUserAccessTimeGroup(double currentEmpNo)
        {
            return true;
        }
        public bool CheckValidUserCode(string userName)
        {
            var user = WFService.UserGetByUsername(userName);
            // A username counts as valid exactly when the service finds a user for it.
            return user != null;
        }
        public bool UserVerifyInUsernamePasswordModeBoolean(string userName, string password)
        {
            // Returns only the service's yes or no; unlike GetByIdAndPassword, it builds no row
            // and leaves CurrentUserInfo unchanged.
            return WFService.UserVerifyInUsernamePasswordModeBoolean(userName, StringMethods.ToSha512(password));
        }

    }
}
