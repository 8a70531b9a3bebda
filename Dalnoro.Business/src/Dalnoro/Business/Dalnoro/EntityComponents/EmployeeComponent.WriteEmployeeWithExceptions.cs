/*
 * Builds a list of Employee property names and passes it to two extension methods called on
 * sourceEntity; the second of these is also given editingEntity. The list starts from
 * CreateNewExceptionList and gains names chosen by sourceEntity's state: whether it is new, its
 * Employment, FloatingType, IsUnique and Ez_Type values, and an ECU check. One case also reads
 * paramFileMonthly. A fixed common block is then always added. Names in the caller's Exceptions
 * are removed last, so the caller can take any name out of the list, whichever step added it.
 */
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    using global::Dalnoro.Common;
    using global::Dalnoro.Data;
    using global::Dalnoro.Framework.BusinessBase;

    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Transactions;
    using System.Data.Entity;
    using global::Dalnoro.SharedConcepts;
    using global::Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

    public partial class EmployeeComponent : BaseComponent
    {
        /// <summary>
        /// Static and returns nothing; its only effect is through the two calls at the end.
        /// sourceEntity must be non-null because its fields are read. paramFileMonthly is read only
        /// in the CrisisPost case. Exceptions is read only when the collection helper's check
        /// passes.
        /// </summary>
        private static void WriteEmployeeWithExceptions(Employee editingEntity, Employee sourceEntity, ParamFileMonthly paramFileMonthly, List<string> Exceptions)
        {
            // A new list is built on each call. Names can appear more than once, and nothing here
            // removes duplicates.
            List<string> ReUsable_List = new List<string>();
            ReUsable_List.AddRange(CreateNewExceptionList());

            // When sourceEntity counts as new, a fixed set of names is added without reading any
            // of its fields. The else branch instead picks names from the entity's current values.
            if (CheckIfEntityIsNew<Employee>(sourceEntity))
            {
                ReUsable_List.Add("DelayFloatingTime");
                ReUsable_List.Add("HurryFloatingTime");
                ReUsable_List.Add("ExitFloatingTime");
                ReUsable_List.Add("MaxFloatingTime");
                ReUsable_List.Add("MaxFloatingCount");
                ReUsable_List.Add("FloatingToMor");
                ReUsable_List.Add("FloatingType");
                ReUsable_List.Add("FloatingState");
                ReUsable_List.Add("RJobran");
                ReUsable_List.Add("MJobran");
                ReUsable_List.Add("HurryTime");
                ReUsable_List.Add("DelayTime");
                ReUsable_List.Add("Is_Janbaz");
                ReUsable_List.Add("Janbaz_Tim");
                ReUsable_List.Add("Janbaz_E_T");
                ReUsable_List.Add("Is_Uniq");
                ReUsable_List.Add("Peldavia_Prsnt");
                ReUsable_List.Add("Grp_No");

                ReUsable_List.Add("Prev_BNOver");
                ReUsable_List.Add("After_BNOver");
                ReUsable_List.Add("Bain_BNOver");
                ReUsable_List.Add("Holiday_BNOver");
                ReUsable_List.Add("MinPrevOver");
                ReUsable_List.Add("MinBainOver");
                ReUsable_List.Add("MinAfterOver");
                ReUsable_List.Add("MinHolidOver");

                ReUsable_List.Add("Mazad_Time");
                ReUsable_List.Add("Mazad_TimeR");
                ReUsable_List.Add("Mazad_TimeRz");
                ReUsable_List.Add("Ez_Type");
                ReUsable_List.Add("Holiday_KasrEsth");
                ReUsable_List.Add("Holiday_KasrBh");
                ReUsable_List.Add("MaxDayOver");
                ReUsable_List.Add("MaxHolidOver");
                ReUsable_List.Add("HospitalProductivityId");
                ReUsable_List.Add("Kasr_EsthType");
                ReUsable_List.Add("Fix_Kar");
                ReUsable_List.Add("MonthOfKhedmat");
                ReUsable_List.Add("HardWorkPercent");
                ReUsable_List.Add("UnusualTurnShiftTime");
                // HospitalProductivityId is already on the list from a few lines above. The second
                // copy does no harm to the final step, because RemoveAll drops every copy of a
                // name.
                ReUsable_List.Add("HospitalProductivityId");
                ReUsable_List.Add("MilkTimeEz");
                ReUsable_List.Add("MilkFeedingTime");
                ReUsable_List.Add("MilkFeedingStartDate");
                ReUsable_List.Add("MilkFeedingEndDate");
            }
            else
            {
                // Both sides are cast to int, so the comparison is on the numeric value. Only the
                // Birth value adds the four Milk names on this path.
                if ((int)sourceEntity.Employment == (int)DalnoroDefinitions.EmploymentEnumeration.Birth)
                {
                    ReUsable_List.Add("MilkTimeEz");
                    ReUsable_List.Add("MilkFeedingTime");
                    ReUsable_List.Add("MilkFeedingStartDate");
                    ReUsable_List.Add("MilkFeedingEndDate");
                }

                // The stored value is cast to the enum directly. A value that matches none of the
                // three cases below adds nothing from this switch.
                DalnoroDefinitions.FloatingTypeEnumeration sourceFloatingType = (DalnoroDefinitions.FloatingTypeEnumeration)sourceEntity.FloatingType;

                switch (sourceFloatingType)
                {
                    // NotSet adds the floating names plus RJobran, MJobran and FloatingState.
                    // FixAndSemiFixedFloating adds only RJobran and MJobran. MovableFloating adds
                    // the six floating time and count names. FloatingType itself is added only for
                    // new entities.
                    case DalnoroDefinitions.FloatingTypeEnumeration.NotSet:
                        ReUsable_List.Add("DelayFloatingTime");
                        ReUsable_List.Add("HurryFloatingTime");
                        ReUsable_List.Add("ExitFloatingTime");
                        ReUsable_List.Add("MaxFloatingTime");
                        ReUsable_List.Add("MaxFloatingCount");
                        ReUsable_List.Add("FloatingToMor");
                        ReUsable_List.Add("RJobran");
                        ReUsable_List.Add("MJobran");
                        ReUsable_List.Add("FloatingState");
                        break;

                    case DalnoroDefinitions.FloatingTypeEnumeration.FixAndSemiFixedFloating:
                        ReUsable_List.Add("RJobran");
                        ReUsable_List.Add("MJobran");
                        break;

                    case DalnoroDefinitions.FloatingTypeEnumeration.MovableFloating:
                        ReUsable_List.Add("DelayFloatingTime");
                        ReUsable_List.Add("HurryFloatingTime");
                        ReUsable_List.Add("ExitFloatingTime");
                        ReUsable_List.Add("MaxFloatingTime");
                        ReUsable_List.Add("MaxFloatingCount");
                        ReUsable_List.Add("FloatingToMor");
                        break;
                }

                // As with FloatingType, a value outside NotSet, Unique and CrisisPost adds nothing
                // from this switch.
                DalnoroDefinitions.IsUniqueEnumeration sourceIsUnseList = (DalnoroDefinitions.IsUniqueEnumeration)sourceEntity.IsUnique;

                switch (sourceIsUnseList)
                {
                    case DalnoroDefinitions.IsUniqueEnumeration.NotSet:
                        ReUsable_List.Add("Ez_Type");
                        ReUsable_List.Add("Mazad_Time");
                        ReUsable_List.Add("Mazad_TimeR");
                        ReUsable_List.Add("Mazad_TimeRz");
                        ReUsable_List.Add("HospitalProductivityId");
                        ReUsable_List.Add("Kasr_EsthType");
                        ReUsable_List.Add("Kasr_Esth");
                        ReUsable_List.Add("Holiday_KasrEsth");
                        ReUsable_List.Add("Holiday_KasrBh");
                        ReUsable_List.Add("MonthOfKhedmat");
                        ReUsable_List.Add("HardWorkPercent");
                        ReUsable_List.Add("UnusualTurnShiftTime");
                        ReUsable_List.Add("HospitalProductivityId");

                        // Grp_No is added in this case only when it has no value, for example when
                        // it is null. The Unique and CrisisPost cases add it unconditionally.
                        Int16? sourceGrp_No = sourceEntity.Grp_No;
                        if (!sourceGrp_No.HasValue)
                        {
                            ReUsable_List.Add("Grp_No");
                        }
                        break;

                    case DalnoroDefinitions.IsUniqueEnumeration.Unique:
                        ReUsable_List.Add("Grp_No");
                        ReUsable_List.Add("MonthOfKhedmat");
                        ReUsable_List.Add("HardWorkPercent");
                        ReUsable_List.Add("UnusualTurnShiftTime");
                        ReUsable_List.Add("HospitalProductivityId");
                        // Example: IsUnique Unique with Ez_Type ForceEz adds Grp_No,
                        // MonthOfKhedmat, HardWorkPercent, UnusualTurnShiftTime,
                        // HospitalProductivityId and Mazad_Time. WorkShopEz would add Mazad_TimeR
                        // and Mazad_TimeRz instead of Mazad_Time.
                        DalnoroDefinitions.EzTypeEmployeeEnumeration sourceEzType = (DalnoroDefinitions.EzTypeEmployeeEnumeration)sourceEntity.Ez_Type;
                        switch (sourceEzType)
                        {
                            case DalnoroDefinitions.EzTypeEmployeeEnumeration.NotSet:
                                ReUsable_List.Add("Mazad_Time");
                                ReUsable_List.Add("Mazad_TimeR");
                                ReUsable_List.Add("Mazad_TimeRz");
                                break;
                            case DalnoroDefinitions.EzTypeEmployeeEnumeration.ForceEz:
                                ReUsable_List.Add("Mazad_Time");
                                break;
                            case DalnoroDefinitions.EzTypeEmployeeEnumeration.WorkShopEz:
                                ReUsable_List.Add("Mazad_TimeR");
                                ReUsable_List.Add("Mazad_TimeRz");
                                break;
                        }
                        break;
                    case DalnoroDefinitions.IsUniqueEnumeration.CrisisPost:
                        ReUsable_List.Add("Grp_No");
                        // This is the only read of paramFileMonthly, so it must be non-null
                        // whenever an existing entity has IsUnique CrisisPost. Nothing adds three
                        // names, switchGroundMorningAndNoon adds HospitalProductivityId, and any
                        // other value adds neither.
                        DalnoroDefinitions.HospitalProductivityEnumeration sourceHospitalProduction = paramFileMonthly.HospitalProduction;
                        switch (sourceHospitalProduction)
                        {
                            case DalnoroDefinitions.HospitalProductivityEnumeration.Nothing:
                                ReUsable_List.Add("MonthOfKhedmat");
                                ReUsable_List.Add("HardWorkPercent");
                                ReUsable_List.Add("UnusualTurnShiftTime");
                                break;
                            case DalnoroDefinitions.HospitalProductivityEnumeration.switchGroundMorningAndNoon:
                                ReUsable_List.Add("HospitalProductivityId");
                                break;
                        }
                        // These four names are added in the CrisisPost case whatever value
                        // HospitalProduction has.
                        ReUsable_List.Add("Ez_Type");
                        ReUsable_List.Add("Mazad_Time");
                        ReUsable_List.Add("Mazad_TimeR");
                        ReUsable_List.Add("Mazad_TimeRz");
                        break;
                }
                // The two Janbaz names are added for an existing entity only when CheckIfIsECU
                // returns false.
                if (!CheckIfIsECU(sourceEntity))
                {
                    ReUsable_List.Add("Janbaz_E_T");
                    ReUsable_List.Add("Janbaz_Tim");
                }

                // Karkerd3 is added for every existing entity but never on the new-entity path.
                ReUsable_List.Add("Karkerd3");
            }
            // From here on, the names are added on both paths. ExitFloatingTime can already be
            // present from the new-entity set or a floating case, so it may appear twice.
            ReUsable_List.Add("InformWay");
            ReUsable_List.Add("InformGh");
            ReUsable_List.Add("InformIO");
            ReUsable_List.Add("InformMorMam");
            ReUsable_List.Add("Esteh_Save_Main");
            ReUsable_List.Add("Esteh_Save");
            ReUsable_List.Add("ExitFloatingTime");
            ReUsable_List.Add("Almosanna");
            ReUsable_List.Add("Barcode");
            
            ReUsable_List.Add("IsNaft");
            ReUsable_List.Add("NaftIncKh");
            ReUsable_List.Add("NaftKasrKh");
            ReUsable_List.Add("NaftKhPlace");

            ReUsable_List.Add("Sys_Active");

            ReUsable_List.Add("IsCut");
            ReUsable_List.Add("Cut_Reason");

            ReUsable_List.Add("Is_Karmand");
            ReUsable_List.Add("Min_Shab");
            ReUsable_List.Add("MaxHardWorkMors");
            
            // The five UserDevice names are added in every case, whatever the entity's state.
            ReUsable_List.Add("UserDevicePrivilage");
            ReUsable_List.Add("UserDeviceEnabled");
            ReUsable_List.Add("UserDevicePassword");
            ReUsable_List.Add("UserDeviceAuth");
            ReUsable_List.Add("UserDeviceCardId");

            ReUsable_List.Add("Ejbari_Mor");
            ReUsable_List.Add("Emp_Date");
            ReUsable_List.Add("End_Date");

            // Removal has to come after every Add. If it ran earlier, a later Add could put a
            // caller's name back. Example: Exceptions holding "Barcode" and "ExitFloatingTime"
            // removes Barcode and every copy of ExitFloatingTime.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(Exceptions))
            {
                foreach (string Item in Exceptions)
                {
                    // Matching uses ordinary string equality, so it is case-sensitive. A name in
                    // Exceptions that was never added simply removes nothing.
                    ReUsable_List.RemoveAll(Pred => Pred == Item);
                }
            }

            // Both calls receive the same finished list. The date-time call on sourceEntity runs
            // before the call that also takes editingEntity.
            sourceEntity.WriteStandardDateTimeToOriginalFieldsWithException(ReUsable_List);
            sourceEntity.OverWriteValuesWithExceptionList<Employee, Employee>(editingEntity, ReUsable_List);
            
        }
    }
}
