using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using Dalnoro.ExternalServices.Assets;
using Dalnoro.ExternalServices.Assets.Definitions;
using Dalnoro.ExternalServices.Models;
using Dalnoro.SharedConcepts.Dto;
using Xunit;

namespace Dalnoro.ExternalServices.Tests
{
    /// <summary>
    /// The human-resource endpoints against the in-process back end; a refused request answers
    /// 400 and writes nothing.
    /// </summary>
    [Collection("ActiveServices")]
    public class ResourceControllerTests
    {
        /// <summary>
        /// Employee 12 is in section 3, which has branch 0 and local telephone 221. Section 4 is a
        /// child of 3, managed by 12, in branch 2.
        /// </summary>
        private static BackEnd Start()
        {
            SettingAndConfigurationProvider.ActiveServices = ServiceTypeEnumeration.HumanResource;
            var backEnd = BackEnd.Start();
            backEnd.Employees.Add(new DtoEmployee { Emp_No = 12, Pers_No = 5012, Family = "رضایی", NationalId = "0012345678", Emp_Date = 14030101, End_Date = 14031229, Sec_No = 3 });
            backEnd.Sections.Add(new DtoSection { Sec_No = 3, CSec_No = "100", Title = "مالی", BranchCode = 0, LocalTel = "221" });
            backEnd.Sections.Add(new DtoSection { Sec_No = 4, CSec_No = "200", Title = "اداری", BranchCode = 2, TFather = 3, ManagerEmp_No = 12 });
            return backEnd;
        }

        private static HttpResponseMessage Post(string action, object body) => BackEnd.Send(HttpMethod.Post, "api/Resource/" + action, body);

        [Fact]
        public void GradesAreListedEditedWhenKnownAddedOtherwiseAndDeleted()
        {
            var backEnd = Start();
            backEnd.Grades.Add(new DtoGrade { Grade_No = 1, Title = "کارشناس" });

            var grades = BackEnd.Read<GradeModel[]>(BackEnd.Send(HttpMethod.Get, "api/Resource/GetAllGrades"));
            // Grade 1 exists, so this save edits it. Grade 2 below is unknown, so its save adds
            // it.
            Post("PostSaveGrade", new { GradeNumber = 1, Title = "ارشد" });
            Post("PostSaveGrade", new { GradeNumber = 2, Title = "مدیر" });
            BackEnd.Send(HttpMethod.Delete, "api/Resource/DeleteGrade?gradeNumber=2");

            // The list was read before the saves, so it shows the original title.
            Assert.Equal("1 کارشناس", grades.Single().GradeNumber + " " + grades.Single().Title);
            Assert.Equal(new[] { "edit grade 1 ارشد", "add grade 2 مدیر", "delete grade 2" }, backEnd.Log);
            // A null body is refused with a 400.
            Assert.Equal(HttpStatusCode.BadRequest, Post("PostSaveGrade", null).StatusCode);
        }

        [Fact]
        public void SectionIsReadUnderTheModelNamesAndSavedKeepingItsUnsentFieldsAndBranchOneAtLeast()
        {
            var backEnd = Start();

            var section = BackEnd.Read<SectionModel>(BackEnd.Send(HttpMethod.Get, "api/Resource/GetSectionById?sectionCode=4"));
            Assert.Equal("4 اداری 3 12 2", section.SectionCode + " " + section.Title + " " + section.ParentSectionCode + " " + section.ManagerEmployeeNumber + " " + section.BranchCode);

            // Section 3 keeps its unsent CSec_No 100 and LocalTel 221, and the branch 0 it is
            // given is stored as 1.
            Post("PostSaveSection", new { SectionCode = 3, Title = "حسابداری", ParentSectionCode = 4, BranchCode = 0 });
            // A new section with branch 5 keeps that branch, and it has no custom number because
            // none was sent.
            Post("PostSaveSection", new { SectionCode = 9, Title = "انبار", BranchCode = 5 });

            Assert.Equal(new[] { "edit section 3 100 حسابداری parent 4 manager  branch 1 221", "add section 9  انبار parent  manager  branch 5" }, backEnd.Log);
        }

        [Fact]
        public void SectionByCustomNumberFindsItsParentAndManagerOrIsRefused()
        {
            var backEnd = Start();

            // Both of these refusals, the custom number A12 and the manager 77, who is neither an
            // employee nor a personnel number, leave the log empty.
            Assert.Equal(HttpStatusCode.BadRequest, Post("PostSaveSectionWithCustomSectionNumber", new { CustomSectionNumber = "A12", Title = "فنی" }).StatusCode);
            Assert.Equal(HttpStatusCode.BadRequest, Post("PostSaveSectionWithCustomSectionNumber", new { CustomSectionNumber = "300", Title = "فنی", ManagerEmployeeNumber = 77 }).StatusCode);
            Assert.Empty(backEnd.Log);

            // 5012 is no employee number, so the manager is found by his personnel number.
            Post("PostSaveSectionWithCustomSectionNumber", new { CustomSectionNumber = "300", Title = "فنی", CustomParentSectionNumber = "200", ManagerEmployeeNumber = 5012 });
            // Custom number 100 matches section 3, so this is an edit. Its branch becomes 1 and
            // its telephone 221 is kept.
            Post("PostSaveSectionWithCustomSectionNumber", new { CustomSectionNumber = "100", Title = "مالی و اداری" });

            // The added section gets number 5 while 3 and 4 are held, and its parent 200 resolves
            // to section 4.
            Assert.Equal(new[] { "add section 5 300 فنی parent 4 manager 12 branch 1", "edit section 3 100 مالی و اداری parent  manager  branch 1 221" }, backEnd.Log);
        }

        [Fact]
        public void EmployeeIsFoundByNationalCodeWithGregorianDates()
        {
            Start();

            var employee = BackEnd.Read<EmployeeModel>(BackEnd.Send(HttpMethod.Get, "api/Resource/GetEmployeeByNationalCode?nationalCode=0012345678"));

            Assert.Equal("12 5012 رضایی 3", employee.EmployeeNumber + " " + employee.PersonalNumber + " " + employee.LastName + " " + employee.SectionNumber);
            // 14030101 comes back as 2024-03-20, and 14031229 below as 2025-03-19.
            Assert.Equal(new DateTime(2024, 3, 20), employee.StartDate);
            Assert.Equal(new DateTime(2025, 3, 19), employee.EndDate);
        }

        [Fact]
        public void KnownEmployeeIsOverwrittenAndANewOneJoinsTheLowestGroup()
        {
            var backEnd = Start();
            // Groups are added as 6 then 4, and the new employee joins 4, the lowest, not the
            // first one added.
            backEnd.Groups.AddRange(new[] { new DtoGroup { Grp_No = 6 }, new DtoGroup { Grp_No = 4 } });

            // A known employee is edited with type 0 and no group set, and 2024-03-21 is stored as
            // 14030102.
            Post("PostSaveEmployee", new { EmployeeNumber = 12, PersonalNumber = 5012, LastName = "رضوی", SectionNumber = 4, StartDate = "2024-03-21T00:00:00" });
            Post("PostSaveEmployee", new { EmployeeNumber = 13, PersonalNumber = 5013, LastName = "کریمی", SectionNumber = 3, StartDate = "2024-03-20T00:00:00" });

            Assert.Equal(new[] { "edit employee 12 5012 رضوی from 14030102 section 4 group  type 0 cut False", "add employee 13 5013 کریمی from 14030101 section 3 group 4 type 1 cut False" }, backEnd.Log);
        }

        [Fact]
        public void EmployeeWithCustomSectionTakesThatSectionOrIsRefused()
        {
            var backEnd = Start();

            // No section has custom number 999, so the request is refused and nothing is written.
            Assert.Equal(HttpStatusCode.BadRequest, Post("PostSaveEmployeeWithCustomSectionNumber", new { PersonalNumber = 5020, LastName = "نوری", CustomSectionNumber = "999", StartDate = "2024-03-20T00:00:00" }).StatusCode);
            // Personnel number 5020 is unknown, so a new employee is added whose employee number
            // is also 5020.
            Post("PostSaveEmployeeWithCustomSectionNumber", new { PersonalNumber = 5020, LastName = "نوری", CustomSectionNumber = "200", StartDate = "2024-03-20T00:00:00" });
            // Personnel number 5012 matches employee 12, so he is edited and moved to section 4.
            Post("PostSaveEmployeeWithCustomSectionNumber", new { PersonalNumber = 5012, LastName = "رضایی", CustomSectionNumber = "200", StartDate = "2024-03-20T00:00:00" });

            Assert.Equal(new[] { "add employee 5020 5020 نوری from 14030101 section 4 group  type 1 cut False", "edit employee 12 5012 رضایی from 14030101 section 4 group  type 0 cut False" }, backEnd.Log);
        }

        [Fact]
        public void CutSetsReasonAndPersianEndDate()
        {
            var backEnd = Start();

            // EndDate 2024-03-21 becomes 14030102 in the log.
            Post("PostCutEmployee", new { EmployeeNumber = 12, EndDate = "2024-03-21T00:00:00", CutReason = "استعفا" });
            // Employee 99 is unknown and leaves no log entry.
            Post("PostCutEmployee", new { EmployeeNumber = 99, CutReason = "استعفا" });

            Assert.Equal(new[] { "cut 12 True 14030102 False استعفا" }, backEnd.Log);
        }

        [Fact]
        public void RehireSetsThePersianEmploymentDate()
        {
            var backEnd = Start();

            Post("PostRecruitmentEmployee", new { EmployeeNumber = 12, EmpDate = "2024-04-01T00:00:00" });

            // 2024-04-01 is twelve days after 2024-03-20, which is 14030101, so it becomes
            // 14030113.
            Assert.Equal(new[] { "rehire 12 14030113" }, backEnd.Log);
        }

        [Fact]
        public void PushedSyncIsRefusedUnlessTheLicensedSerialIsTheOneItNames()
        {
            var backEnd = Start();
            var person = new { PersonId = 7001, FirstName = "سارا", LastName = "احمدی", Gender = 2, NationalId = "0099" };

            // The route lies outside api/Resource. The body names no licensed serial, so the
            // request is refused with a 400 and nothing is written.
            Assert.Equal(HttpStatusCode.BadRequest, BackEnd.Send(HttpMethod.Post, "ApiContainer.Person/api/v1/Sync/receive", person).StatusCode);
            Assert.Empty(backEnd.Log);
        }
    }
}
