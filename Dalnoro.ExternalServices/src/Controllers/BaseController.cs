using AutoMapper;
using System.Web.Http;

namespace Dalnoro.ExternalServices.Controllers
{
	/// <summary>
	/// کنترلر پایه
	/// </summary>
	public class BaseController : ApiController
	{
		/// <summary>
		/// سازنده کنترلر پایه
		/// </summary>
		/// <param name="mapper"></param>
		public BaseController(IMapper mapper)
		{
			// The mapper is set only here, so derived controllers share the instance they were
			// constructed with.
			Mapper = mapper;
		}
		/// <summary>
		/// شیء برای map
		/// </summary>
		protected IMapper Mapper { get; private set; }

		/// <summary>
		/// متدی برای destroy کردن
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
		}
	}
}
