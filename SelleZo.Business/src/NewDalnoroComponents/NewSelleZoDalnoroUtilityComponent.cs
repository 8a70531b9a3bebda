/*
 * Resets cached data in the host form's common repository and forwards auto-calc events to the
 * event reporter service. ResetCache chooses a full reset or a DalnoroConfig-only reset from a
 * nullable type. CallEventReportService does nothing in ERP mode. Otherwise it takes a client from
 * the host form and sends the list, logging before and after the call when debugging. The client
 * is disposed in finally, even if the send throws.
 */
namespace SelleZo.Business.NewDalnoroComponents
{
	using System;
	using System.Collections.Generic;
	using Dalnoro.SharedConcepts.DalnoroDefinitions;
	using SelleZo.Data.Repositories.DalnoroRepository;
    using SelleZo.Business.EventReportService;
    using Dalnoro.SharedConcepts.Dto;

    public class NewSelleZoDalnoroUtilityComponent : NewSelleZoDalnoroBaseComponent
	{
		#region Constructor

		public NewSelleZoDalnoroUtilityComponent(IRepositoryFactory repositoryFactory) : base(repositoryFactory) { }

		#endregion

		#region ResetCache

		/// <summary>
		/// A null type clears the whole cache; of the typed values only DalnoroConfig has an
		/// effect, and any other value does nothing.
		/// </summary>
		public void ResetCache(CacheTypeEnumeration? cacheType)
		{
			if (cacheType == null)
			{
				SelleZoDalnoroHostForm.GetCommonRepository().ResetCache();
			}
			else
			{
				if (cacheType != null)
				{
					if (cacheType == CacheTypeEnumeration.DalnoroConfig)
					{
						SelleZoDalnoroHostForm.GetCommonRepository().ResetDalnoroConfigCache();
					}
				}
			}
		}
		#endregion

		public static void CallEventReportService(List<DtoAutoCalcEventWithMonthFlag> autoCalcEventWithMonthFlags)
		{
			// Returning here means no client is created, and nothing is sent or logged.
			if (SelleZoDalnoroHostForm.IsErpMode())
				return;

			EventReporterClient client = SelleZoDalnoroHostForm.EventReporterClient();

			try
			{
                // The payload is logged before the call; afterwards the log is opened under a
                // subject line instead.
                if (SelleZoDalnoroHostForm.Debugging())
                    Dalnoro.Common.LoggingSystem.LogData("Before Data passed to dalnoro service", autoCalcEventWithMonthFlags);

                client.AutoCalcEventWithMonthFlag(autoCalcEventWithMonthFlags);

                if (SelleZoDalnoroHostForm.Debugging())
                    SelleZoDalnoroHostForm.OpenLogFileInSubject("After Data passed to dalnoro service");
            }
			finally
			{
				// Disposal goes through IDisposable and runs whether the send or the logging
				// throws, so each call releases its own client.
				if (client != null)
					((IDisposable)client).Dispose();
			}
		}
	}
}
