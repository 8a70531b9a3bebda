/*
 * Backs the invited-to-work page of the employee controller. A GET action puts dropdown lists and
 * the nation-code setting into ViewBag, an AJAX POST saves a new entry through the business
 * management service, and the grid and detail actions read entries back as JSON. The grid path
 * fetches the full list once per request, then sorts, filters and pages it in memory inside a
 * callback handed to MdsKnockoutGridViewModel, which turns each row into a pipe-separated string.
 * A separate action serves an employee's stored photo or a bundled placeholder image.
 */
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    [Filters.AuthorizeUser]
    public partial class EmployeeController : BaseController
    {
        /// <summary>
        /// Reads the parameter file for the current Persian calendar year and month, so the
        /// NationCodeView setting the view gets can change from month to month.
        /// </summary>
        private void AssignNationCodeViewBag()
        {
            var currentDate = PersianDateTime.Now;
            var paramFile = CachedParams.GetParamFile(currentDate.Year, currentDate.Month);
            ViewBag.NationCodeView = paramFile.NationCodeView;
        }


        /// <summary>
        /// Fetches every invited-to-work entry with one service call before building the model; the
        /// grid later calls getDataFunc, which sorts, filters and pages that in-memory list rather
        /// than querying the service again.
        /// </summary>
        private async Task<MdsKnockoutGridViewModel> BuildGridViewModelAsync(int page = 1, string searchCriteria = "", string sortingCriteria = "")
        {
            var invitedToWorks = await ServiceProxyFactory.CreateServiceProxyAsync<IBusinessManagementService>()
                .GetInvitedToWorkListAsync();

            var model = new MdsKnockoutGridViewModel(
                page: page,
                searchCriteria: searchCriteria,
                sortingCriteria: sortingCriteria,
                getDataFunc: (parameters) =>
                {
                    var totalQuery = invitedToWorks.AsQueryable();

                    // Each OrderBy re-sorts the whole sequence, so the last recognised criterion
                    // becomes the primary order and earlier ones only break ties; column names not
                    // listed in the switch are ignored.
                    if (parameters.sortCriterias.Length > 0)
                    {
                        for (int i = 0; i < parameters.sortCriterias.Length; i++)
                        {
                            switch (parameters.sortCriterias[i].ColumnDataField)
                            {
                                case nameof(InvitedToWorkDTO.PersonnelCode):
                                    totalQuery = parameters.sortCriterias[i].Desc
                                        ? totalQuery.OrderByDescending(m => m.PersonnelCode)
                                        : totalQuery.OrderBy(m => m.PersonnelCode);
                                    break;
                                case nameof(InvitedToWorkDTO.FirstName):
                                    totalQuery = parameters.sortCriterias[i].Desc
                                        ? totalQuery.OrderByDescending(m => m.FirstName)
                                        : totalQuery.OrderBy(m => m.FirstName);
                                    break;
                                case nameof(InvitedToWorkDTO.LastName):
                                    totalQuery = parameters.sortCriterias[i].Desc
                                        ? totalQuery.OrderByDescending(m => m.LastName)
                                        : totalQuery.OrderBy(m => m.LastName);
                                    break;
                                case nameof(InvitedToWorkDTO.FatherName):
                                    totalQuery = parameters.sortCriterias[i].Desc
                                        ? totalQuery.OrderByDescending(m => m.FatherName)
                                        : totalQuery.OrderBy(m => m.FatherName);
                                    break;
                                case nameof(InvitedToWorkDTO.IsUsed):
                                    totalQuery = parameters.sortCriterias[i].Desc
                                        ? totalQuery.OrderByDescending(m => m.IsUsed)
                                        : totalQuery.OrderBy(m => m.IsUsed);
                                    break;
                            }
                        }
                    }

                    // Searching runs after sorting, so the filtered rows keep their sort order; a
                    // null or whitespace-only criterion leaves every row in place.
                    if (!String.IsNullOrWhiteSpace(parameters.criteria))
                    {
                        totalQuery = totalQuery.Where(m => m.PersonnelCode.ToString().Contains(parameters.criteria) ||
                                                           m.FirstName.ToString().ToLower().Contains(parameters.criteria) ||
                                                           m.LastName.ToString().Contains(parameters.criteria) ||
                                                           m.FatherName.Contains(parameters.criteria) ||
                                                           m.IsUsed.ToString().Contains(parameters.criteria));
                    }

                    // The sorted, filtered list replaces the captured variable, so the total count
                    // passed to PaginatedList is the number of matching rows, not of all fetched
                    // rows.
                    invitedToWorks = totalQuery.ToList();

                    // The slice is taken with a 1-based page, for example page 3 with pageSize 10
                    // skips 20 rows and takes rows 21 to 30; a page past the end yields an empty
                    // slice.
                    var result = new PaginatedList<InvitedToWorkDTO>(invitedToWorks.Skip((parameters.page - 1) * parameters.pageSize).Take(parameters.pageSize).ToList(), invitedToWorks.Count(), parameters.page, parameters.pageSize);
                    return new GridPageData(result)
                    {
                        ToString = item =>
                    {
                        // Rows are sent as one pipe-delimited string with a fixed field order that
                        // the client must split by position: ID, personnel code, names, the
                        // birth-certificate father name, the two flags, then ID again, with a
                        // trailing pipe.
                        var invitedToWork = (InvitedToWorkDTO)item;
                        var sb = new StringBuilder();

                        sb.Append(invitedToWork.ID).Append('|');
                        sb.Append(invitedToWork.PersonnelCode).Append('|');
                        sb.Append(invitedToWork.FirstName).Append('|');
                        sb.Append(invitedToWork.LastName).Append('|');
                        sb.Append(invitedToWork.FatherName).Append('|');
                        // An empty or null birth-certificate father name is written as "0", so
                        // that field is never blank in the row string.
                        sb.Append(String.IsNullOrEmpty(invitedToWork.FatherNameFromBirthCertificate) ? "0" : invitedToWork.FatherNameFromBirthCertificate).Append('|');
                        sb.Append(invitedToWork.IsUsed.BoolConvertToInt()).Append('|');
                        sb.Append(invitedToWork.IsLiving.BoolConvertToInt()).Append('|');
                        sb.Append(invitedToWork.ID).Append('|');

                        return sb.ToString();
                    }
                    };
                });

            return model;

        }

        [Filters.AuthorizeUser(Permissions = new[]
        {
            1120
        })]

        public async Task<ActionResult> InvitedToWork()
        {
            //// Genders
            var repository = await ServiceProxyFactory.CreateServiceProxyAsync<IRepositoryService>().GetRepositoryAsync();
            // All three lookup lists come from the same repository instance and are bound as
            // SelectLists keyed by ID, for the view's dropdowns.
            var genders = await repository.GenderRepository.GetActiveListAsync();
            var nationalities = await repository.CountriesRepository.GetActiveListAsync();
            var employeeTypes = await repository.HamkarActiveTypesRepository.GetActiveListAsync();
            ViewBag.Genders = new SelectList(genders, nameof(pdaGenderModel.ID), nameof(pdaGenderModel.Name));
            ViewBag.Nationalities = new SelectList(nationalities, nameof(pdaNationalityModel.ID), nameof(pdaNationalityModel.NationalityTitle));
            ViewBag.EmployeeType = new SelectList(employeeTypes, nameof(HamkarActiveTypesDTO.ID), nameof(HamkarActiveTypesDTO.EmploymentTitle));
            AssignNationCodeViewBag();
            return View("Views/EmployeeManagement/InvitedToWork.cshtml");
        }

        [Filters.AuthorizeUser(Permissions = new[]
        {
            1120
        })]
        [ValidateAntiForgeryToken]
        [HttpPost]
        [Filters.AjaxOnly]
        public async Task<JsonResult> InvitedToWork(InvitedToWorkManagementModel model)
        {

            // The posted model is copied field by field into a new DTO; a field added to the form
            // needs its own line here or it is never saved.
            if (ModelState.IsValid)
            {
                var invitedToWork = new InvitedToWorkDTO();
                invitedToWork.PersonnelCode = model.PersonnelCode;
                invitedToWork.FirstName = model.FirstName;
                invitedToWork.LastName = model.LastName;
                invitedToWork.FatherName = model.FatherName;
                invitedToWork.FatherNameFromBirthCertificate = model.FatherNameFromBirthCertificate;
                invitedToWork.GenderId = model.GenderId;
                invitedToWork.NationId = model.NationId;
                invitedToWork.NationalCode = model.NationalCode;
                invitedToWork.ContractNumber = model.ContractNumber;
                invitedToWork.IsUsed = model.IsUsed;
                invitedToWork.IsLiving = model.IsLiving;
                invitedToWork.CreateDate = model.CreateDate;
                invitedToWork.IssuingPlace = model.IssuingPlace;
                invitedToWork.ContractTitle = model.ContractTitle;
                invitedToWork.ContractDate = model.ContractDate;
                invitedToWork.EmployeeTypeId = model.EmployeeTypeId;
                
                // The service's return value becomes Success, while the message text is always the
                // save-success one, so callers must check Success to know whether the entry was
                // stored.
                var result = await ServiceProxyFactory.CreateServiceProxyAsync<IBusinessManagementService>().AddInvitedToWorkAsync(invitedToWork);
                return new JsonResult
                {
                    Data = new
                    {
                        Success = result,
                        Message = "Dalnoro.Messages.DataSaveSuccessfully".TranslateTo(CurrentUser.LanguageCode)
                    }
                };
            }

            // Reached only when model binding or validation fails; nothing is sent to the service.
            return new JsonResult
            {
                Data = new
                {
                    success = false,
                    message = "Dalnoro.ErrorMessages.AnErrorOccurredWhileStorageDataPleaseTryAgainLater"
                        .TranslateTo(CurrentUser.LanguageCode)
                }
            };
        }

        [Filters.AuthorizeUser(Permissions = new[]
        {
            1120
        })]
        [HttpPost]
        public async Task<JsonResult> InvitedToWorkGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            // Each grid request rebuilds the model from a fresh service fetch, so paging, sorting
            // and searching always run against the current data.
            var model = await BuildGridViewModelAsync(page, searchCriteria, sortingCriteria);
            return Json(model);
        }

        [Filters.AuthorizeUser(Permissions = new[]
        {
            1120
        })]
        [Filters.AjaxOnly]
        [HttpPost]
        public async Task<JsonResult> InvitedToWorkGetDetails(int id)
        {
            InvitedToWorkDTO invitedToWorkDto = null;
            var response = await ServiceProxyFactory.CreateServiceProxyAsync<IBusinessManagementService>()
                .GetInvitedToWorkAsync(id);

            // A null response leaves invitedToWorkDto null, yet Success is still true, so the
            // client must check the DTO itself to tell whether the entry was found.
            if (response != null)
            {
                invitedToWorkDto = response;
            }

            return new JsonResult()
            {
                Data = new
                {
                    Success = true,
                    invitedToWorkDto,
                },
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }

        [Filters.AuthorizeUser]
        public async Task<FileContentResult> EmployeePhoto(int id = 0)
        {
            try
            {
                EmployeeProfileDTO model = null;
                // Ids of zero or below skip the service call and fall through to the placeholder
                // image.
                if (id > 0)
                {
                    model = (await ServiceProxyFactory.CreateServiceProxyAsync<IEmployeeService>()
                        .GetEmployeeInformationAsync(id)).EmployeeProfileDTO;
                }

                // Stored photos are always served as image/jpeg; a missing profile or an empty
                // byte array gets the PNG placeholder instead.
                if (model != null && model.Photo?.Length > 0)
                {
                    return new FileContentResult(model.Photo, "image/jpeg");
                }
                return new FileContentResult(AssembliesLoader.LoadFileBytes("user.png"), "image/png");
            }
            catch
            {
                // Any exception, including a null result from the employee lookup, gives the same
                // placeholder, so the image request never ends in an error response.
                return new FileContentResult(AssembliesLoader.LoadFileBytes("user.png"), "image/png");
            }
        }

    }
}
