/*
 * Builds a list of Employee property names from the target entity's own settings and the monthly
 * parameter DTO, then drops any names the caller explicitly wants written. The finished list goes
 * to two helpers: one writes standard date-time values back onto karmandEntity, and one overwrites
 * karmandEntity's values from sourceKarmanEntity. The list is a local built fresh on each call and
 * the method is static, so calls share no state. Both helpers receive the same list instance, so
 * it must be complete and filtered before either helper runs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Data;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        #region Methods

        /// <summary>
        /// Every branch decision reads karmandEntity and never sourceKarmanEntity, while
        /// newParamFileMonthlyDto is read only in the Not_Esteh case. userFieldsWeShouldWrite may
        /// be null or empty, and then nothing is removed from the built list.
        /// </summary>
        private static void BuildUpdateExceptionList(Employee sourceKarmanEntity, Employee karmandEntity,NewParamFileMonthly newParamFileMonthlyDto, List<string> userFieldsWeShouldWrite)
        {           
            /////مرحله 1: بررسی اینکه چه فیلدهای تاثیرگذار هستند
            List<string> interceptorList = new List<string>();

            // Seeds the list with the names the date helper returns for Employee, so these come
            // first and can be removed by the caller's field list just like the hand-added names.
            interceptorList.AddRange(DalnoroDateAndTimeMethods.GetStandardConvertedFieldsAsException<Employee>());

            // Has_Sanavat selects one fixed, broad set of names regardless of floating type,
            // uniqueness or staff kind; the else branch instead picks names case by case from
            // those settings.
            if (karmandEntity.Has_Sanavat())
            {
                // FloatingType itself is listed only in this branch; the non-Sanavat branch never
                // adds it.
                interceptorList.Add("DelayFloatingTime");
                interceptorList.Add("HurryFloatingTime");
                interceptorList.Add("ExitFloatingTime");
                interceptorList.Add("MaxFloatingTime");
                interceptorList.Add("MaxFloatingCount");
                interceptorList.Add("FloatingToMor");
                interceptorList.Add("FloatingType");
                interceptorList.Add("FloatingState");
                interceptorList.Add("RJobran");
                interceptorList.Add("MJobran");

                ///
                /// تکمیل از قدر استحقاق به بعد 
                /// 
                interceptorList.Add("HurryTime");
                interceptorList.Add("DelayTime");

                // Here the Janbaz, Is_Uniq, Peldavia_Prsnt and Grp_No names are listed
                // unconditionally, whereas the else branch adds some of them only under specific
                // conditions.
                interceptorList.Add("Is_Janbaz");
                interceptorList.Add("Janbaz_Tim");
                interceptorList.Add("Janbaz_E_T");
                interceptorList.Add("Is_Uniq");
                interceptorList.Add("Peldavia_Prsnt");
                interceptorList.Add("Grp_No");

                interceptorList.Add("Prev_BNOver");
                interceptorList.Add("After_BNOver");
                interceptorList.Add("Bain_BNOver");
                interceptorList.Add("Holiday_BNOver");
                interceptorList.Add("MinPrevOver");
                interceptorList.Add("MinBainOver");
                interceptorList.Add("MinAfterOver");
                interceptorList.Add("MinHolidOver");

                interceptorList.Add("Mazad_Time");
                interceptorList.Add("Mazad_TimeR");
                interceptorList.Add("Mazad_TimeRz");
                interceptorList.Add("Ez_Type");

                interceptorList.Add("Holiday_KasrEsth");
                interceptorList.Add("Holiday_KasrBh");
                interceptorList.Add("MaxDayOver");
                interceptorList.Add("MaxHolidOver");

                interceptorList.Add("HospitalProductivityId");
                interceptorList.Add("Kasr_EsthType");
                interceptorList.Add("Kasr_Esth");
                interceptorList.Add("Fix_Kar");

                interceptorList.Add("MonthOfKhedmat");
                interceptorList.Add("HardWorkPercent");
                interceptorList.Add("UnusualTurnShiftTime");
                // HospitalProductivityId is already on the list from a few lines up; the duplicate
                // does no harm because the removal step deletes every occurrence of a name.
                interceptorList.Add("HospitalProductivityId");

                interceptorList.Add("MilkTimeEz");
                interceptorList.Add("MilkFeedingTime");
                interceptorList.Add("MilkFeedingStartDate");
                interceptorList.Add("MilkFeedingEndDate");

            }
            else
            {
                // In the non-Sanavat branch, the milk-feeding names are added only when PostKarf
                // equals this exact code. For any other value they are skipped here, though
                // MilkTimeEz is still added unconditionally after the branches.
                if (karmandEntity.PostKarf == 41108)
                {
                    interceptorList.Add("MilkTimeEz");

                    interceptorList.Add("MilkFeedingTime");
                    interceptorList.Add("MilkFeedingStartDate");
                    interceptorList.Add("MilkFeedingEndDate");

                }


                // Only three floating types add names, and any other value adds none. MentionTime
                // adds the full floating set including FloatingState and the Jobran pair.
                // FixedTime adds only the Jobran pair. Both adds the six floating-time names but
                // neither FloatingState nor the Jobran pair.
                switch (karmandEntity.Get_FloatingType())
                {
                    case DalnoroDefinitions.FloatingTypeEnumeration.MentionTime:
                        interceptorList.Add("DelayFloatingTime");
                        interceptorList.Add("HurryFloatingTime");
                        interceptorList.Add("ExitFloatingTime");
                        interceptorList.Add("MaxFloatingTime");
                        interceptorList.Add("MaxFloatingCount");
                        interceptorList.Add("FloatingToMor");
                        interceptorList.Add("RJobran");
                        interceptorList.Add("MJobran");
                        interceptorList.Add("FloatingState");
                        break;
                    case DalnoroDefinitions.FloatingTypeEnumeration.FixedTime:
                        interceptorList.Add("RJobran");
                        interceptorList.Add("MJobran");
                        break;
                    case DalnoroDefinitions.FloatingTypeEnumeration.Both:
                        interceptorList.Add("DelayFloatingTime");
                        interceptorList.Add("HurryFloatingTime");
                        interceptorList.Add("ExitFloatingTime");
                        interceptorList.Add("MaxFloatingTime");
                        interceptorList.Add("MaxFloatingCount");
                        interceptorList.Add("FloatingToMor");
                        break;
                }



                // As with the floating switch, a value outside the three listed cases adds no
                // names at all.
                switch (karmandEntity.Get_IsUniqueEnumeration())
                {
                    case DalnoroDefinitions.IsUniqueEnumeration.Not_Unie_:

                        interceptorList.Add("Ez_Type");
                        interceptorList.Add("Mazad_Time");
                        interceptorList.Add("Mazad_TimeR");
                        interceptorList.Add("Mazad_TimeRz");
                        interceptorList.Add("HospitalProductivityId");
                        interceptorList.Add("Kasr_EsthType");
                        interceptorList.Add("Kasr_Esth");
                        interceptorList.Add("Holiday_KasrEsth");
                        interceptorList.Add("Holiday_KasrBh");
                        interceptorList.Add("MonthOfKhedmat");
                        interceptorList.Add("HardWorkPercent");
                        interceptorList.Add("UnusualTurnShiftTime");
                        interceptorList.Add("HospitalProductivityId");

                        // For a Not_Unie_ employee, Grp_No is added only when the group number is
                        // null; with a value such as 3 it stays off the list.
                        short? gr = karmandEntity.Get_GrpNo();

                        if (!gr.HasValue)
                        {
                            interceptorList.Add("Grp_No");
                        }

                        break;

                    case DalnoroDefinitions.IsUniqueEnumeration.Esteh:
                        interceptorList.Add("Grp_No");

                        interceptorList.Add("MonthOfKhedmat");
                        interceptorList.Add("HardWorkPercent");
                        interceptorList.Add("UnusualTurnShiftTime");
                        interceptorList.Add("HospitalProductivityId");

                        // The Mazad names depend on the employee's Ez type: MixLimit adds all
                        // three, Compay only Mazad_Time, MonthCompay the R and Rz pair, and any
                        // other type none.
                        switch (karmandEntity.Get_Ez_Type())
                        {
                            case DalnoroDefinitions.EzTypeEmployeeEnumeration.MixLimit:
                                interceptorList.Add("Mazad_Time");
                                interceptorList.Add("Mazad_TimeR");
                                interceptorList.Add("Mazad_TimeRz");
                                break;
                            case DalnoroDefinitions.EzTypeEmployeeEnumeration.Compay:
                                interceptorList.Add("Mazad_Time");
                                break;

                            case DalnoroDefinitions.EzTypeEmployeeEnumeration.MonthCompay:
                                interceptorList.Add("Mazad_TimeR");
                                interceptorList.Add("Mazad_TimeRz");
                                break;
                        }


                        break;
                    case DalnoroDefinitions.IsUniqueEnumeration.Not_Esteh:

                        interceptorList.Add("Grp_No");


                        // This is the only use of the monthly parameter DTO. Normal adds the three
                        // service and hard-work names, Productivity adds only
                        // HospitalProductivityId, and any other definition adds neither.
                        switch (newParamFileMonthlyDto.HospitalProductivityDefinition)
                        {
                            case DalnoroDefinitions.HospitalProductivityEnumeration.Normal:
                                interceptorList.Add("MonthOfKhedmat");
                                interceptorList.Add("HardWorkPercent");
                                interceptorList.Add("UnusualTurnShiftTime");
                                break;
                            case DalnoroDefinitions.HospitalProductivityEnumeration.Productivity:
                                interceptorList.Add("HospitalProductivityId");
                                break;
                        }

                        interceptorList.Add("Ez_Type");
                        interceptorList.Add("Mazad_Time");
                        interceptorList.Add("Mazad_TimeR");
                        interceptorList.Add("Mazad_TimeRz");


                        break;
                }



                // The two Janbaz names are added only when Get_Is_Karmand returns false, while
                // Karkerd3 is added for every non-Sanavat employee.
                if (!karmandEntity.Get_Is_Karmand())
                {
                    interceptorList.Add("Janbaz_E_T"); interceptorList.Add("Janbaz_Tim");
                }
                interceptorList.Add("Karkerd3");

            }

            // Names from here on are added for every employee in both branches. ExitFloatingTime
            // and MilkTimeEz may already be present from the branches above, so the list can hold
            // them twice.
            interceptorList.Add("InformWay"); interceptorList.Add("InformGh"); interceptorList.Add("InformIO"); interceptorList.Add("InformMorMam"); interceptorList.Add("Esteh_Save_Main"); interceptorList.Add("Esteh_Save");
            interceptorList.Add("ExitFloatingTime"); interceptorList.Add("Almosanna"); interceptorList.Add("Barcode"); interceptorList.Add("IsNaft"); interceptorList.Add("NaftIncKh"); interceptorList.Add("NaftKasrKh"); interceptorList.Add("NaftKhPlace");

            // Is_Karmand is listed for everyone, even though its getter also decides above whether
            // the Janbaz names are added.
            interceptorList.Add("Sys_Active"); interceptorList.Add("IsCut"); interceptorList.Add("Cut_Reason"); interceptorList.Add("Is_Karmand"); interceptorList.Add("Min_Shab"); interceptorList.Add("MaxHardWorkMors");
            interceptorList.Add("UserDevicePrivilage");
            interceptorList.Add("UserDeviceEnabled");
            interceptorList.Add("UserDevicePassword");
            interceptorList.Add("UserDeviceAuth");
            interceptorList.Add("UserDeviceCardId");

            interceptorList.Add("Ejbari_Mor");

            interceptorList.Add("Emp_Date");
            interceptorList.Add("End_Date");
            interceptorList.Add("MilkTimeEz");

            // A null collection and an empty one both leave the built list untouched, so every
            // collected name is passed on to the two helpers.
            if (userFieldsWeShouldWrite != null)
            {
                if (userFieldsWeShouldWrite.Any())
                {
                    foreach (string strFieldName in userFieldsWeShouldWrite)
                    {
                        // RemoveAll deletes every matching entry, not just the first. For example,
                        // a caller naming ExitFloatingTime for a Sanavat employee removes both
                        // copies, the one from the floating block and the one from the common
                        // block, so neither helper sees it. Matching is exact, case-sensitive
                        // string equality, and a caller name that is not on the list changes
                        // nothing. The removal must finish before the helper calls that follow,
                        // because they read this same list.
                        interceptorList.RemoveAll(p => p == strFieldName);

                    }
                }


            }

            /////مرحله 2: تبدیل فیلدهای تاریخی شمسی به میلادی و ست کردن آنها
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(karmandEntity, interceptorList);

            ///مرحله3: جایگزینی اطلاعات

            DalnoroReflectionHelper.OverWriteValuesWithExceptionList(karmandEntity, sourceKarmanEntity, interceptorList);
            
        }
        #endregion
    }
}
