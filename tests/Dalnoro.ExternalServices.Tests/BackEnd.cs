using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.ServiceModel;
using System.Text;
using System.Web.Http;
using Autofac;
using Autofac.Integration.WebApi;
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.ExternalServices.Assets;
using Dalnoro.ExternalServices.Assets.AutoMapper;
using Dalnoro.ExternalServices.Assets.Filters;
using Dalnoro.ExternalServices.Controllers;
using Dalnoro.ServiceProxy.KarkardServiceReference;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Dto;
using Newtonsoft.Json;

namespace Dalnoro.ExternalServices.Tests
{
    // The operations the controllers call, as 022's IResourceInformationService declares them.
    [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
    public interface IResourceOperations
    {
        [OperationContract] List<DtoBranch> BranchGetList(ServicePredicateBuilder<DtoBranch> conditions);
        [OperationContract] List<DtoBranchCard> BranchCardGetCertificationCards(List<int> branchCodes, PermitTypeEnumeration? permitType, bool? isActive);
        [OperationContract] DtoSaveDataFileResult DataFileSaveRecordsExternalCollectionSystem(List<DtoDataFile> entities);
        [OperationContract] List<DtoDataFile> DataFileDeleteRecords(List<DtoDataFile> entities);
        [OperationContract] List<DtoDataFile> DataFileGetListForEmployeesInInterval(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate);
        [OperationContract] DtoDataFile DataFileFindNeareastDataFile(int employeeNumber, DateTime date, int telorance);
        [OperationContract] void DataFileSaveRecordsForApplications(List<DtoDataFile> entities);
        [OperationContract] DtoMor_Mam MorMamSave(DtoMor_Mam entity);
        [OperationContract] List<DtoMor_Mam> MorMamGetListForDailyMorMam(ServicePredicateBuilder<DtoMor_Mam> predicate);
        [OperationContract] void MorMamDelete(long refNumber);
        [OperationContract] List<DtoMor_Mam> MorMamGetListForDailyMorMamOverlappedWithInterval(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate);
        [OperationContract] List<DtoOverSaveResult> OversSaveBulk(List<DtoOver> overDataForSave);
        [OperationContract] List<DtoOver> OversGetListForEmployeesInInterval(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate);
        [OperationContract] List<DtoKardexSummaryInformation> MorMamGetKardexSummaryInformation(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate);
        [OperationContract] List<DtoRemainKardexInformation> MorMamGetRemainKardexAtSpecificDateForPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime date);
        [OperationContract] List<DtoGrade> GradeGetList(ServicePredicateBuilder<DtoGrade> conditions);
        [OperationContract] DtoGrade GradeEdit(DtoGrade entity);
        [OperationContract] DtoGrade GradeAdd(DtoGrade entity);
        [OperationContract] void GradeDelete(int gradeNumber);
        [OperationContract] List<DtoEmployee> EmployeeGetListWithNoFilter(ServicePredicateBuilder<DtoEmployee> predicate);
        [OperationContract] void EmployeeEdit(DtoEmployee entity, int? logId);
        [OperationContract] void EmployeeAdd(DtoEmployee entity);
        [OperationContract] List<DtoGroup> GroupGetList(ServicePredicateBuilder<DtoGroup> predicate);
        [OperationContract] int EmployeeGetNextId();
        [OperationContract] List<DtoEmployeeIsCut> EmployeeGetListForIsCut(ServicePredicateBuilder<DtoEmployee> predicate);
        [OperationContract] bool EmployeeSaveForIsCut(DtoEmployeeIsCut entity);
        [OperationContract] List<DtoEmployeeReemployment> EmployeeGetListForReemployment(ServicePredicateBuilder<DtoEmployee> predicate);
        [OperationContract] bool EmployeeSaveForReemployment(DtoEmployeeReemployment entity);
        [OperationContract] List<DtoSection> SectionGetList(ServicePredicateBuilder<DtoSection> conditions);
        [OperationContract] DtoSection SectionEdit(DtoSection entity);
        [OperationContract] DtoSection SectionAdd(DtoSection entity);
        [OperationContract] int SectionGetNextId();
        [OperationContract] DtoSoftwareInformation GetSoftwareInformation();
    }

    // The operations the controllers call, as 022's IKarkardService declares them.
    [ServiceContract(Namespace = "http://www.contracts.example/IKarkardService", Name = "IKarkardService")]
    public interface IKarkardOperations
    {
        /// <summary>
        /// The namespace is the default data contract namespace of OperationResultInformation's CLR
        /// namespace. This lets the fault detail come back typed to the client.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        string GetEmployeeMonthKarkard(List<int> employees, int year, int month, int branchCode);
        [OperationContract] List<DtoEmployeeWorkDataSummaryInfo> EmployeeGetWorkProgramSummaryInfo(List<int> employeeNumbers, DateTime startDate, DateTime endDate);
        [OperationContract] List<DtoIoControlResult> KarkardControlIo(List<int> employeeNumbers, DalnoroIoControlEnumeration controlStatus);
    }

    /// <summary>
    /// An in-memory back end: it answers from what it holds and from the request (criteria are
    /// applied as sent) and writes down every change it is asked for.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class BackEnd : IResourceOperations, IKarkardOperations
    {
        /// <summary>
        /// Start resets state by copying every public instance field from a new BackEnd. Any state
        /// added later must also be a public instance field, or it will carry over between tests.
        /// </summary>
        public List<DtoBranch> Branches = new List<DtoBranch>();
        public List<DtoBranchCard> Cards = new List<DtoBranchCard>();
        public List<DtoEmployee> Employees = new List<DtoEmployee>();
        public List<DtoGroup> Groups = new List<DtoGroup>();
        public List<DtoGrade> Grades = new List<DtoGrade>();
        public List<DtoMor_Mam> MorMams = new List<DtoMor_Mam>();
        public List<DtoKardexSummaryInformation> Kardex = new List<DtoKardexSummaryInformation>();
        public List<DtoOver> Overs = new List<DtoOver>();
        public List<DtoSection> Sections = new List<DtoSection>();
        public DtoSoftwareInformation Software = new DtoSoftwareInformation();
        /// <summary>
        /// Records are keyed by moment. Interval and tolerance lookups read the key, not the
        /// record's Date and Time. Adding two records with the same moment throws.
        /// </summary>
        public Dictionary<DateTime, DtoDataFile> DataFiles = new Dictionary<DateTime, DtoDataFile>();
        public List<DtoEmployeeWorkDataSummaryInfo> WorkPrograms = new List<DtoEmployeeWorkDataSummaryInfo>();
        /// <summary>
        /// Changes are appended in call order. Tests compare the whole list, so order and wording
        /// matter.
        /// </summary>
        public List<string> Log = new List<string>();

        /// <summary>
        /// Applies the criteria exactly as the client sent them. Pagination is ignored except in
        /// GroupGetList.
        /// </summary>
        private static List<T> Where<T>(IEnumerable<T> rows, ServicePredicateBuilder<T> predicate)
        {
            return rows.Where(predicate.Criteria.ToExpression().Compile()).ToList();
        }

        public List<DtoBranch> BranchGetList(ServicePredicateBuilder<DtoBranch> conditions) => Where(Branches, conditions);

        public List<DtoBranchCard> BranchCardGetCertificationCards(List<int> branchCodes, PermitTypeEnumeration? permitType, bool? isActive)
        {
            // A null isActive matches active and inactive cards alike.
            return Cards.Where(c => branchCodes.Contains(c.BranchCode) && c.R_S_Type == (short)permitType && (isActive == null || c.Sys_Active == isActive)).ToList();
        }

        public DtoSaveDataFileResult DataFileSaveRecordsExternalCollectionSystem(List<DtoDataFile> entities)
        {
            // Logs every posted record, including the ones refused below.
            Log.AddRange(entities.Select(e => "collect " + e.Emp_No + " " + e.Date + " " + e.Time));
            // A record is refused when its Emp_No matches no held employee. With no employees
            // held, every record is refused.
            return new DtoSaveDataFileResult { InvalidRecord = entities.Where(e => Employees.All(x => x.Emp_No != e.Emp_No)).ToList() };
        }

        public List<DtoDataFile> DataFileDeleteRecords(List<DtoDataFile> entities)
        {
            // Matches on Emp_No, Date and Time only; Status plays no part. The list is
            // materialised first because a Dictionary cannot be changed while it is being
            // enumerated.
            var deleted = DataFiles.Where(d => entities.Any(e => e.Emp_No == d.Value.Emp_No && e.Date == d.Value.Date && e.Time == d.Value.Time)).ToList();
            deleted.ForEach(d => DataFiles.Remove(d.Key));
            return deleted.Select(d => d.Value).ToList();
        }

        public List<DtoDataFile> DataFileGetListForEmployeesInInterval(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate)
        {
            var employees = Where(Employees, predicate).Select(e => e.Emp_No).ToList();
            // Both ends of the interval are inclusive and compared against the key.
            return DataFiles.Where(d => employees.Contains(d.Value.Emp_No) && d.Key >= startDate && d.Key <= endDate).Select(d => d.Value).ToList();
        }

        public DtoDataFile DataFileFindNeareastDataFile(int employeeNumber, DateTime date, int telorance)
        {
            // The tolerance is in minutes on either side. The result is the first record within
            // range, not the closest one, or null if none is.
            return DataFiles.Where(d => d.Value.Emp_No == employeeNumber && Math.Abs((d.Key - date).TotalMinutes) <= telorance).Select(d => d.Value).FirstOrDefault();
        }

        public void DataFileSaveRecordsForApplications(List<DtoDataFile> entities)
        {
            Log.AddRange(entities.Select(e => "save " + e.Emp_No + " " + e.Date + " " + e.Time + " " + e.Status + " " + e.Duration));
        }

        public DtoMor_Mam MorMamSave(DtoMor_Mam entity)
        {
            // Numbers run 1, 2, 3… in save order, derived from the current count.
            entity.RefNumber = MorMams.Count + 1;
            MorMams.Add(entity);
            return entity;
        }

        public List<DtoMor_Mam> MorMamGetListForDailyMorMam(ServicePredicateBuilder<DtoMor_Mam> predicate) => Where(MorMams, predicate);

        public void MorMamDelete(long refNumber) => MorMams.RemoveAll(m => m.RefNumber == refNumber);

        private static int Persian(DateTime date)
        {
            var calendar = new System.Globalization.PersianCalendar();
            // Packs a Persian date as yyyymmdd, so these ints compare in date order. Example:
            // 2024-03-20 gives 1403*10000 + 1*100 + 1 = 14030101.
            return calendar.GetYear(date) * 10000 + calendar.GetMonth(date) * 100 + calendar.GetDayOfMonth(date);
        }

        private List<int> Asked(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate)
        {
            // Summary rows carry only Emp_No, Pers_No and NationalId. A predicate on any other
            // summary field sees default values.
            return Where(Employees.Select(e => new DtoEmployeeSummaryInformation { Emp_No = e.Emp_No, Pers_No = e.Pers_No, NationalId = e.NationalId }), predicate).Select(e => e.Emp_No).ToList();
        }

        public List<DtoKardexSummaryInformation> MorMamGetKardexSummaryInformation(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate)
        {
            var asked = Asked(predicate);
            // Writes the requested dates into the stored rows, so the held Kardex keeps the last
            // request's dates.
            return Kardex.Where(k => asked.Contains(k.Emp_No)).Select(k => { k.StartDateRemain = Persian(startDate); k.EndDateRemain = Persian(endDate); return k; }).ToList();
        }

        public List<DtoRemainKardexInformation> MorMamGetRemainKardexAtSpecificDateForPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime date)
        {
            var asked = Asked(predicate);
            // The remainder is InitialRemain whatever date is asked for.
            return Kardex.Where(k => asked.Contains(k.Emp_No)).Select(k => new DtoRemainKardexInformation { Emp_No = k.Emp_No, RemainCardexValue = k.InitialRemain }).ToList();
        }

        public List<DtoMor_Mam> MorMamGetListForDailyMorMamOverlappedWithInterval(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate)
        {
            var asked = Asked(predicate);
            // An overlap means the record starts on or before the interval's end and ends on or
            // after its start, both inclusive.
            return MorMams.Where(m => asked.Contains(m.Emp_No) && m.S_Date <= Persian(endDate) && m.E_Date >= Persian(startDate)).ToList();
        }

        public List<DtoOverSaveResult> OversSaveBulk(List<DtoOver> overDataForSave)
        {
            Overs.AddRange(overDataForSave);
            // Every save is reported as successful.
            return new List<DtoOverSaveResult>();
        }

        public List<DtoOver> OversGetListForEmployeesInInterval(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate)
        {
            var asked = Asked(predicate);
            return Overs.Where(o => asked.Contains(o.Emp_No) && o.OverDate >= Persian(startDate) && o.OverDate <= Persian(endDate)).ToList();
        }

        public List<DtoGrade> GradeGetList(ServicePredicateBuilder<DtoGrade> conditions) => Where(Grades, conditions);
        public DtoGrade GradeEdit(DtoGrade entity) { Log.Add("edit grade " + entity.Grade_No + " " + entity.Title); return entity; }
        public DtoGrade GradeAdd(DtoGrade entity) { Log.Add("add grade " + entity.Grade_No + " " + entity.Title); return entity; }
        public void GradeDelete(int gradeNumber) => Log.Add("delete grade " + gradeNumber);

        public List<DtoEmployee> EmployeeGetListWithNoFilter(ServicePredicateBuilder<DtoEmployee> predicate) => Where(Employees, predicate);
        /// <summary>
        /// logId is not recorded.
        /// </summary>
        public void EmployeeEdit(DtoEmployee entity, int? logId) => Log.Add("edit employee " + Describe(entity));
        public void EmployeeAdd(DtoEmployee entity) => Log.Add("add employee " + Describe(entity));

        private static string Describe(DtoEmployee e)
        {
            return e.Emp_No + " " + e.Pers_No + " " + e.Family + " from " + e.Emp_Date + " section " + e.Sec_No + " group " + e.Grp_No + " type " + e.Emp_Type + " cut " + e.IsCut;
        }
        /// <summary>
        /// Throws on an empty list. With only employee 12 held, it returns 13.
        /// </summary>
        public int EmployeeGetNextId() => Employees.Max(e => e.Emp_No) + 1;

        public List<DtoEmployeeIsCut> EmployeeGetListForIsCut(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            return Where(Employees, predicate).Select(e => new DtoEmployeeIsCut { Emp_No = e.Emp_No, IsCut = e.IsCut, End_Date = e.End_Date, Sys_Active = e.Sys_Active }).ToList();
        }

        public bool EmployeeSaveForIsCut(DtoEmployeeIsCut entity)
        {
            Log.Add("cut " + entity.Emp_No + " " + entity.IsCut + " " + entity.End_Date + " " + entity.Sys_Active + " " + entity.Cut_Reason);
            return true;
        }

        public List<DtoEmployeeReemployment> EmployeeGetListForReemployment(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            return Where(Employees, predicate).Select(e => new DtoEmployeeReemployment { Emp_No = e.Emp_No, Emp_Date = e.Emp_Date }).ToList();
        }

        public bool EmployeeSaveForReemployment(DtoEmployeeReemployment entity)
        {
            Log.Add("rehire " + entity.Emp_No + " " + entity.Emp_Date);
            return true;
        }

        public List<DtoSection> SectionGetList(ServicePredicateBuilder<DtoSection> conditions) => Where(Sections, conditions);
        /// <summary>
        /// Edit also logs LocalTel; add does not.
        /// </summary>
        public DtoSection SectionEdit(DtoSection entity) { Log.Add("edit section " + entity.Sec_No + " " + entity.CSec_No + " " + entity.Title + " parent " + entity.TFather + " manager " + entity.ManagerEmp_No + " branch " + entity.BranchCode + " " + entity.LocalTel); return entity; }
        public DtoSection SectionAdd(DtoSection entity) { Log.Add("add section " + entity.Sec_No + " " + entity.CSec_No + " " + entity.Title + " parent " + entity.TFather + " manager " + entity.ManagerEmp_No + " branch " + entity.BranchCode); return entity; }
        public int SectionGetNextId() => Sections.Max(x => x.Sec_No) + 1;
        public DtoSoftwareInformation GetSoftwareInformation() => Software;

        /// <summary>
        /// Ordered by Grp_No and cut to ItemsPerPage with no skip, so the result is always the
        /// first page. An ItemsPerPage of zero returns nothing.
        /// </summary>
        public List<DtoGroup> GroupGetList(ServicePredicateBuilder<DtoGroup> predicate) => Where(Groups, predicate).OrderBy(g => g.Grp_No).Take(predicate.PaginationData.ItemsPerPage).ToList();

        public string GetEmployeeMonthKarkard(List<int> employees, int year, int month, int branchCode)
        {
            // An unknown branch comes back to the client as a typed fault carrying
            // BranchDataNotFound.
            if (Branches.All(b => b.BranchCode != branchCode))
                throw new FaultException<OperationResultInformation>(new OperationResultInformation { Errors = new List<OperationResultStatus> { OperationResultStatus.BranchDataNotFound } });
            // An empty employee list means every held employee. Month packs year and month, e.g.
            // 1403 and 1 give 140301.
            return JsonConvert.SerializeObject(Employees.Where(e => employees.Count == 0 || employees.Contains(e.Emp_No))
                .Select(e => new Dictionary<string, object> { { "Emp_No", e.Emp_No }, { "Month", year * 100 + month }, { "Branch", branchCode } }));
        }

        public List<DtoEmployeeWorkDataSummaryInfo> EmployeeGetWorkProgramSummaryInfo(List<int> employeeNumbers, DateTime startDate, DateTime endDate)
        {
            return WorkPrograms.Where(w => employeeNumbers.Contains(w.Emp_No))
                .Select(w => { w.DailyInformation = w.DailyInformation?.Where(d => d.Date >= startDate && d.Date <= endDate).ToArray(); return w; }).ToList();
        }

        public List<DtoIoControlResult> KarkardControlIo(List<int> employeeNumbers, DalnoroIoControlEnumeration controlStatus)
        {
            // True only for employee numbers that are held. controlStatus plays no part.
            return employeeNumbers.Select(n => new DtoIoControlResult { Emp_No = n, Result = Employees.Any(e => e.Emp_No == n) }).ToList();
        }

        /// <summary>
        /// A fixed port: Open fails if anything else is already listening on it.
        /// </summary>
        private static readonly Uri ResourceAddress = new Uri("http://127.0.0.1:28571/Dalnoro/ResourceInformationService/");
        private static readonly Uri KarkardAddress = new Uri("http://127.0.0.1:28571/Dalnoro/KarkardService/");
        /// <summary>
        /// One host per test process. It is opened on the first Start and never closed.
        /// </summary>
        private static BackEnd running;
        private static readonly IMapper Mapper = new MapperConfiguration(cfg => { cfg.AddProfile<ModelMapperConfiguration>(); }).CreateMapper();

        /// <summary>
        /// A fresh back end, served on localhost for the rest of the test run.
        /// </summary>
        public static BackEnd Start()
        {
            if (running == null)
            {
                running = new BackEnd();
                // ServiceHost accepts a ready-made instance only with InstanceContextMode.Single,
                // as set on this class.
                var host = new ServiceHost(running);
                host.AddServiceEndpoint(typeof(IResourceOperations), new BasicHttpBinding(), ResourceAddress);
                host.AddServiceEndpoint(typeof(IKarkardOperations), new BasicHttpBinding(), KarkardAddress);
                host.Open();
            }
            // The host keeps serving the same object, so Start empties that object instead of
            // replacing it. Tests sharing it must not run in parallel.
            var fresh = new BackEnd();
            foreach (var field in typeof(BackEnd).GetFields().Where(f => !f.IsStatic))
                field.SetValue(running, field.GetValue(fresh));
            return running;
        }

        /// <summary>
        /// A client of the routes, message handler and filters registered as Global.asax.cs
        /// registers them, with the password "secret" standing for branch 7 and the rest of the
        /// container filled by the caller.
        /// </summary>
        public static HttpClient Client(Action<ContainerBuilder> register)
        {
            var config = new HttpConfiguration();
            // Route and global filter registration happen before the resolver is set, as in the
            // web host.
            WebApiConfig.Register(config);
            WebApiFilterConfig.RegisterGlobalFilters(config.Filters);
            var builder = new ContainerBuilder();
            // The caller's registrations come after this one. With Autofac the last registration
            // wins, so a caller can replace GlobalResources.
            builder.Register(c => new GlobalResources { RequestPassword = new Dictionary<string, int> { { "secret", 7 } } }).SingleInstance();
            register(builder);
            // Each Client call builds its own container, so single instances are not shared
            // between clients.
            config.DependencyResolver = new AutofacWebApiDependencyResolver(builder.Build());
            // HttpServer handles requests in memory without opening a socket. BaseAddress lets
            // callers pass relative paths.
            return new HttpClient(new HttpServer(config)) { BaseAddress = new Uri("http://localhost/") };
        }

        /// <summary>
        /// Sends a request with the password to the API's controllers, with the mapper of
        /// ModelMapperConfiguration and the service clients pointed at the back end.
        /// </summary>
        public static HttpResponseMessage Send(HttpMethod method, string pathAndQuery, object body = null)
        {
            var client = Client(builder =>
            {
                builder.RegisterInstance(Mapper);
                // One proxy per request, closed when the request scope ends.
                builder.Register(c => new ResourceInformationServiceClient(new BasicHttpBinding(), new EndpointAddress(ResourceAddress))).InstancePerRequest().OnRelease(x => x.Close());
                builder.Register(c => new KarkardServiceClient(new BasicHttpBinding(), new EndpointAddress(KarkardAddress))).InstancePerRequest().OnRelease(x => x.Close());
                builder.RegisterApiControllers(typeof(CollectController).Assembly);
            });
            // The web host hands every request a body, an empty one for a GET.
            var request = new HttpRequestMessage(method, pathAndQuery)
            {
                Content = new StringContent(body == null ? string.Empty : JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json")
            };
            // Always "secret", so every request runs as branch 7.
            request.Headers.Add(PasswordAuthorizeAttribute.HeaderName, "secret");
            return client.SendAsync(request).Result;
        }

        public static T Read<T>(HttpResponseMessage response)
        {
            return JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result);
        }
    }
}
