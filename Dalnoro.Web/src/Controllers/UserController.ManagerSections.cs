/*
 * Fetches the sections whose manager employee number matches the argument, sorted by section
 * number, and returns them as JSON that a GET request may read.
 */
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using MD.PersianDateTime;
using Support;

namespace Dalnoro.Web.Controllers
{
	public partial class UserController : BaseController
	{

		#region User Section
		public async Task<ActionResult> GetSectionsForManagerSection(int managerEmpNo)
		{
			ViewBag.CurentDate = PersianDateTime.Now.Date.ToShortDateString();

			var sectionPredicate = new ServicePredicateBuilder<DtoSection>();
			// Starting from an always-true criterion lets the And clause be the only filter,
			// keeping just this manager's sections.
			sectionPredicate.Criteria = Criteria<DtoSection>.True()
				.And(t => t.ManagerEmp_No, OperatorEnum.Equal, managerEmpNo);
			sectionPredicate.SortCondition = SortCondition<DtoSection>.OrderBy(x => x.Sec_No);

			var sections = await sectionService.SectionGetListAsync(sectionPredicate).ConfigureAwait(false);

			// AllowGet is required because MVC's Json result refuses GET requests by default.
			return Json(sections, JsonRequestBehavior.AllowGet);
		}
		#endregion
	}
}
