/*
 * Declares a private, short-based list of device type codes for use inside the partial
 * DataFileComponent class.
 */
using Dalnoro.Framework.BusinessBase;
using System.Data.Entity;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts;
using System.Linq.Expressions;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Dalnoro.Dto;
using AttendanceInformation = Dalnoro.Business.Dalnoro.Dto.AttendanceInformation;
using Dalnoro.ServiceShared.HelperAndUtilities;
using System.ServiceModel;
using LinqKit;
using CalculationDataFileInfo = Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDataFileInfo;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class DataFileComponent : BaseComponent
    {
        #region Enumeration

        /// <summary>
        /// Each value equals the number in its name, so a short code casts straight across, e.g.
        /// (DeviceTypes)1500 is Pw1500; an unlisted code such as 1450 still casts but matches no
        /// named member.
        /// </summary>
        private enum DeviceTypes : short
        {
            Pw1400 = 1400,
            Pw1410 = 1410,
            Pw1500 = 1500,
            Pw1510 = 1510,
            Pw1520 = 1520,
            Pw1600 = 1600,
            Pw1700 = 1700
        }

        #endregion Enumeration
    }
}
