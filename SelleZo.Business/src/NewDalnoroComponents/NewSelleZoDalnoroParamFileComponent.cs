/*
 * Exposes branch-config and Dalnoro-config searches through repositories from the factory. It also
 * reads the same configs from the common repository that the host form holds as a cache. Cached
 * branch configs are keyed by string, so an int code is turned into its text form before the
 * lookup.
 */
namespace SelleZo.Business.NewDalnoroComponents
{
	using System.Collections.Generic;
	using Dalnoro.SharedConcepts.DalnoroDefinitions;
	using SelleZo.Data.Classes;
	using SelleZo.Data.Classes.Filters;
	using SelleZo.Data.Repositories.DalnoroRepository;
	using Dalnoro.SharedConcepts;

	public class NewSelleZoDalnoroParamFileComponent : NewSelleZoDalnoroBaseComponent
	{

		#region Fields

		bool disposed;

		#endregion

		#region Constructor

		public NewSelleZoDalnoroParamFileComponent(IRepositoryFactory repositoryFactory) : base(repositoryFactory) { }

		#endregion

		#region Search In BranchConfig

		public List<NewBranchConfig> SearchInBranchConfig(NewBranchConfigFilter branchConfigFilter)
		{
			return RepositoryFactory.BranchConfigRepository().SearchInBranchConfig(branchConfigFilter);
		}

		#endregion

		#region Search In DalnoroConfig

		public List<NewDalnoroConfig> SearchInDalnoroConfig(NewDalnoroConfigFilter dalnoroConfigFilter)
		{
			return RepositoryFactory.DalnoroConfigRepository().SearchInDalnoroConfig(dalnoroConfigFilter);
		}

		#endregion

		#region Get MiscParams From Cache

		/// <summary>
		/// Static, because it reads only the host form's common repository and needs neither an
		/// instance nor the factory.
		/// </summary>
		public static NewDalnoroConfig GetDalnoroConfigFromCache()
		{
			return SelleZoDalnoroHostForm
				.GetCommonRepository().DalnoroConfigCollection();
		}

		/// <summary>
		/// Fetches the common repository and its collection twice, once for ContainsKey and once
		/// for the indexer. A missing key yields null instead of a thrown lookup error. For
		/// example, code 7 looks up the key "7".
		/// </summary>
		public NewBranchConfig GetBranchConfigFromCache(int branchCode)
		{
			return
				SelleZoDalnoroHostForm
				.GetCommonRepository().BranchConfigCollection().ContainsKey(branchCode.ToString()) ?
				SelleZoDalnoroHostForm
				.GetCommonRepository().BranchConfigCollection()[branchCode.ToString()] :
				null;
		}

		#endregion

		#region Disposeable Method

		/// <summary>
		/// Guarded so only the first Dispose reaches the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{

			if (disposed) return;

			disposed = true;
			base.Dispose(disposing);
		}

		#endregion
	}
}
