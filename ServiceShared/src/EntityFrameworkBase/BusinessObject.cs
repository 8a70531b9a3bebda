/*
 * Generic base for business objects tied to an Entity Framework DbContext type. It passes the
 * context to BaseBusinessObject and exposes a typed, settable Context property. The constructor
 * never assigns _context, so Context reads null until a caller sets it.
 */
namespace ServiceShared.EntityFrameworkBase
{
	using System.Linq.Expressions;
	using System.Data.Entity;
	using Dalnoro.SharedConcepts.Dto;
	using System.Diagnostics;

	public abstract class BusinessObject<TContext, TEntity, TIdentifier> : BaseBusinessObject<TEntity, TIdentifier>
		where TContext : DbContext
		where TEntity : class
		where TIdentifier : struct
	{
		#region Fields		

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private TContext _context;

		public TContext Context
		{
			get { return _context; }
			set { _context = value; }
		}

		#endregion

		protected BusinessObject(TContext context) : base(context) { }
	}
}
