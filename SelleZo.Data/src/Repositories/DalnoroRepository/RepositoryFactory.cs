/*
 * Hands out repositories for the Dalnoro tables, each built around the one connection factory
 * given to the constructor. Every method creates a new repository on each call, so callers never
 * share an instance. The factory keeps no other state.
 */
using SelleZo.Data.Repositories.Assets;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
	public class RepositoryFactory : IRepositoryFactory
	{
		#region Fields
		/// <summary>
		/// Passed unchanged to every repository created here. A null value is not checked and only
		/// fails once a repository, such as LogDataFileRepository, opens a connection.
		/// </summary>
		private readonly IConnectionFactory connectionFactory;

		public RepositoryFactory(IConnectionFactory connectionFactory)
		{
			this.connectionFactory = connectionFactory;
		}
		#endregion

		public IBranchRepository BranchRepository()
		{
			return new BranchRepository(this.connectionFactory);
		}

		public IBranchCardRepository BranchCardRepository()
		{
			return new BranchCardRepository(this.connectionFactory);
		}

		public IBranchConfigRepository BranchConfigRepository()
		{
			return new BranchConfigRepository(this.connectionFactory);
		}

		public IDataFileRepository DataFileRepository()
		{
			return new DataFileRepository(this.connectionFactory);
		}

		public IDataFileURepository DataFileURepository()
		{
			return new DataFileURepository(this.connectionFactory);
		}

		public IDeviceRepository DeviceRepository()
		{
			return new DeviceRepository(this.connectionFactory);
		}

		public IDeviceDeActiveTimeRepository DeviceDeActiveTimeRepository()
		{
			return new DeviceDeActiveTimeRepository(this.connectionFactory);
		}

		public IEmployeeRepository EmployeeRepository()
		{
			return new EmployeeRepository(this.connectionFactory);
		}

		public IEmployeeExtendedInfoRepository EmployeeExtendedInfoRepository()
		{
			return new EmployeeExtendedInfoRepository(this.connectionFactory);
		}

		public IEmployeeTemplateRepository EmployeeTemplateRepository()
		{
			return new EmployeeTemplateRepository(this.connectionFactory);
		}

		public IDalnoroConfigRepository DalnoroConfigRepository()
		{
			return new DalnoroConfigRepository(this.connectionFactory);
		}

		/// <summary>
		/// Its Search runs the SQL and filter clause built in LogDataFileBaseRepository.
		/// </summary>
		public ILogDataFileRepository LogDataFileRepository()
		{
			return new LogDataFileRepository(this.connectionFactory);
		}

		public ITimeRecordsRepository TimeRecordsRepository()
		{
			return new TimeRecordsRepository(this.connectionFactory);
		}
	}
}
