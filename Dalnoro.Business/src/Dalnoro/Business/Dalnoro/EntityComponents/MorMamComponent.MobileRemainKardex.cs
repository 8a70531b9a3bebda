/*
 * Builds a mobile remain-kardex summary for one employee. When no employee number is passed, it
 * reads it from the current user's cache, then queries the kardex list for the requested date. It
 * copies two stub results and the first kardex row's fields into the returned DTO. An empty DTO
 * comes back when there is no user cache, the cached user has no employee number, or the number is
 * the master user's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.ServiceShared;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using MD.PersianDateTime;
using Dalnoro.Common;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class MorMamComponent:BaseComponent
    {
        /// <summary>
        /// A persianDateTimeInt of 0 means the current local time. Any other value is read as a
        /// Persian calendar date and converted to a Gregorian DateTime for the query.
        /// </summary>
        public DtoMobileRemainKardexInformation MorMamGetRemainKardexByEmpNo(int persianDateTimeInt, int? empNo)
        {
            if (empNo.IsNull())
            {
                using (DalnoroEntities dalnoro = new DalnoroEntities())
                {
                    using (AccountComponent comp = new AccountComponent(Provider.Dalnoro, SharedParameter))
                    {
                        UserCache userInfo = comp.GetUserCache();


                        if (userInfo != null)
                        {
                            empNo = userInfo.empNo;
                            // A missing employee number and the master user's number both end here
                            // with an empty DTO, so no query runs.
                            if (empNo.HasValue == false ||
                                (empNo.HasValue && empNo.Value == ConstantValue.ConstantValue.MasterUserEmpNo))
                            {
                                return new DtoMobileRemainKardexInformation();
                            }

                        }
                        else
                        {
                            return new DtoMobileRemainKardexInformation();
                        }
                    }


                }
            }
            // Past this point empNo always has a value, whether passed in or read from the cache.
            // The In filter holds a single-element list, so only that employee's rows match.
            var neo = new ServicePredicateBuilder<EmployeeSummaryInformation>()
            {
                new Criteria<EmployeeSummaryInformation>().And(row => row.Emp_No,
                                                                    OperatorEnum.In,
                                                                    new List<int>() { empNo.Value })
            };


            var dateTimeInt = persianDateTimeInt;
            var gorgianDate = dateTimeInt == 0 ? DateTime.Now : new PersianDateTime(dateTimeInt).ToDateTime();

            // Only the first row is used. An empty list leaves kardex null, and every Remain field
            // keeps its default.
            RemainKardexExtendedInformation kardex = GetRemainKardexList(neo, gorgianDate).FirstOrDefault();

            DtoMobileRemainKardexInformation retVal = new DtoMobileRemainKardexInformation();

            dynamic resultData = provider.InvokeStub(this, empNo.Value);


            if (resultData != null)
            {
                retVal.sumTime = resultData.sumTime;
                retVal.cnt = resultData.cnt;
            }

            // When both stub results are non-null, cnt from this second result replaces the one
            // set above.
            dynamic resultData2 = provider.InvokeStub(this, empNo.Value);

            if (resultData2 != null)
            {
                retVal.sumOther = resultData2.sumOther;
                retVal.cnt = resultData2.cnt;
            }




            // The stub values above are kept even when no kardex row was found.
            if (kardex != null)
            {
                retVal.StatusR = kardex.StatusR;
                retVal.RemainTypeR = kardex.TypeR;
                retVal.RemainEffectR = kardex.EffectR;
                retVal.RemainTime1R = kardex.Time1R;
                retVal.RemainTime2R = kardex.Time2R;
                retVal.RemainTt1R = kardex.Tt1R;
                retVal.RemainTt2R = kardex.Tt2R;
                retVal.RemainNobatR = kardex.NobatR;
                retVal.RemainValueTypeR = kardex.ValueTypeR;
                retVal.RemainTimeFormatR = kardex.TimeFormatR;
                retVal.RemainSumMR = kardex.SumMR;
                retVal.RemainSumFR = kardex.SumFR;

            }
            return retVal;
        }
    }
}
