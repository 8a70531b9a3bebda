/*
 * Fills an employee's monthly values in place, in three stages, and returns nothing. First, a list
 * of names drives a reflection loop that hands a shared object to each matching property of the
 * employee. Next, one test on the employee chooses between a single fixed block of calls and a
 * chain of checks and switches. That chain reads the employee's own values and one value from
 * paramFileMonthly, and hands the employee only the values each case needs. Last, a common block
 * runs on every path, the branch cache may trigger one copy, and a date-time routine receives the
 * finished employee.
 */
using System.Reflection;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;
using Singletons;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent: BaseComponent
    {
        #region Private methods

        /// <summary>
        /// Order matters here. The reflection loop runs first, so any value it sets that a later
        /// call also sets ends with the later call's value. The common block after the if/else runs
        /// on both paths, so its values win over anything set earlier for the same target.
        /// </summary>
        private static void PopulateMonthlyFields(Employee employee, ParamFileMonthly paramFileMonthly, BranchConfigCache branchConfigCache)
        {
            // Each entry in this array is a name looked up on the employee in the loop below.
            string[] simpleFieldToBeCopied = SingletonHolder02212.Execute();
            // Both the start index and the step are stored values, so which names are visited
            // depends on them as well as on the array length that bounds the loop.
            for (int i = EmbeddedDataReader.ReadInt32(51512); i < (int)ArrayLengthHelper.GetLength(simpleFieldToBeCopied); i += EmbeddedDataReader.ReadInt32(51516))
            {
                string listItem = simpleFieldToBeCopied[i];
                // The PropertyInfo comes from a value derived from the employee together with the
                // current name. A name that resolves to null is skipped, so entries with no match
                // are ignored rather than failing.
                PropertyInfo propertyInfo = SingletonSlot012.Invoke(InstanceHolder10223.Invoke(employee), listItem);
                if (propertyInfo != null)
                {
                    // The same shared object is passed for every property found, together with the
                    // employee it applies to.
                    InstanceHolder505.Execute(propertyInfo, employee, SharedObjectHolder.SharedObject);
                }
            }

            // These locals are declared once so both branches and the common block can reuse them.
            // The nullable ones start as null.
            int? emptyInt = default(int?);
            short? emptyShort = default(short?);
            DalnoroDefinitions.FloatingTypeEnumeration floatingType;
            DalnoroDefinitions.IsUniqueEnumeration isUnique;
            DalnoroDefinitions.EzTypeEmployeeEnumeration ezType;
            DalnoroDefinitions.HospitalProductivityEnumeration hospitalProductivity;

            // When this test is true, a fixed set of stored values is applied with no further
            // checks. Otherwise the else branch picks values case by case.
            if (SingletonHolder08120.Invoke(employee))
            {
                // Every value in this block is read from stored data. Int values compared with !=
                // 0 become bools, so any non-zero stored value means true.
                SingletonHolder1424.Invoke(employee, EmbeddedDataReader.ReadInt32(51520));
                Holder120.Invoke(employee, EmbeddedDataReader.ReadInt32(51524));
                InstanceHolder06518.Invoke(employee, EmbeddedDataReader.ReadInt32(51528));
                InstanceHolder1292.Invoke(employee, EmbeddedDataReader.ReadInt32(51532));
                // The cast to short keeps only the low 16 bits in the default unchecked context.
                // For example, 70000 would become 4464, because 70000 − 65536 = 4464.
                InstanceHolder0156.Invoke(employee, (short)EmbeddedDataReader.ReadInt32(51536));
                SlotHolder0703.Invoke(employee, EmbeddedDataReader.ReadInt32(51540) != 0);
                InstanceHolder0467.Invoke(employee, (short)EmbeddedDataReader.ReadInt32(51544));
                InstanceHolder01130.Invoke(employee, EmbeddedDataReader.ReadInt32(51548) != 0);
                InstanceHolder0965.Invoke(employee, EmbeddedDataReader.ReadInt32(51552));
                SingletonHolderExtra.Invoke(employee, EmbeddedDataReader.ReadInt32(51556));
                SelfHolder022.Invoke(employee, EmbeddedDataReader.ReadInt32(51560));
                InstanceHolder00813.Invoke(employee, EmbeddedDataReader.ReadInt32(51564));
                SingletonMarker121.Invoke(employee, EmbeddedDataReader.ReadInt32(51568) != 0);
                InstanceHolder13031.Invoke(employee, EmbeddedDataReader.ReadInt32(51572));
                SingletonHolder01428.Invoke(employee, (short)EmbeddedDataReader.ReadInt32(51576));
                InstanceHolder03128.Invoke(employee, (short)EmbeddedDataReader.ReadInt32(51580));
                InstanceHolder01018.Invoke(employee, EmbeddedDataReader.ReadDouble(51584));
                SingletonHolder05724.Invoke(employee, EmbeddedDataReader.ReadInt32(51592));
                SelfInstanceHolder078.Invoke(employee, EmbeddedDataReader.ReadInt32(51596));
                SingletonHolder08624.Invoke(employee, EmbeddedDataReader.ReadInt32(51600));
                StaticHolder124.Invoke(employee, EmbeddedDataReader.ReadInt32(51604));
                SingletonHolder07126.Invoke(employee, EmbeddedDataReader.ReadInt32(51608));
                InstanceHolder07913.Invoke(employee, EmbeddedDataReader.ReadInt32(51612));
                Sentinel1458.Invoke(employee, EmbeddedDataReader.ReadInt32(51616));
                InstanceHolder274.Invoke(employee, EmbeddedDataReader.ReadInt32(51620));
                SingletonHolder0514.Invoke(employee, EmbeddedDataReader.ReadInt32(51624));
                Sentinel1209.Invoke(employee, EmbeddedDataReader.ReadInt32(51628));
                Singleton1362.Invoke(employee, EmbeddedDataReader.ReadInt32(51632));
                Sentinel0835.Invoke(employee, (short)EmbeddedDataReader.ReadInt32(51636));
                SingletonHolder12917.Invoke(employee, EmbeddedDataReader.ReadInt32(51640));
                SingletonHolder14014.Invoke(employee, EmbeddedDataReader.ReadInt32(51644));
                Marker0693.Invoke(employee, EmbeddedDataReader.ReadInt32(51648));
                SingletonHolder0344.Invoke(employee, EmbeddedDataReader.ReadInt32(51652));
                SingletonHolderFortyNine.Invoke(employee, EmbeddedDataReader.ReadInt32(51656));
                InstanceHolder0373.Invoke(employee, EmbeddedDataReader.ReadInt32(51660));
                Holder0272.Invoke(employee, EmbeddedDataReader.ReadInt32(51664));
                // emptyInt goes through Reset before each of these calls, so each call receives
                // whatever Reset leaves, not a value carried over from an earlier call.
                NullableIntResetter.Reset(ref emptyInt);
                SingletonHolder1422.Invoke(employee, emptyInt);
                StaticHolder1073.Invoke(employee, (short)EmbeddedDataReader.ReadInt32(51668));
                Holder1102.Invoke(employee, (short)EmbeddedDataReader.ReadInt32(51672));
                SingletonHolder0267.Invoke(employee, EmbeddedDataReader.ReadInt32(51676) != 0);
                NullableIntResetter.Reset(ref emptyInt);
                SingletonSlot070.Invoke(employee, emptyInt);
                NullableIntResetter.Reset(ref emptyInt);
                StaticHolder1453.Invoke(employee, emptyInt);
                NullableIntResetter.Reset(ref emptyInt);
                SingletonHolder10112.Invoke(employee, emptyInt);
            }
            else
            {
                // When this matches, the employee receives the same four calls that end the fixed
                // branch, so both paths agree on these targets.
                if ((int)SingletonHolder01410.Invoke(employee) == EmbeddedDataReader.ReadInt32(51680))
                {
                    SingletonHolder0267.Invoke(employee, EmbeddedDataReader.ReadInt32(51684) != 0);
                    NullableIntResetter.Reset(ref emptyInt);
                    SingletonSlot070.Invoke(employee, emptyInt);
                    NullableIntResetter.Reset(ref emptyInt);
                    StaticHolder1453.Invoke(employee, emptyInt);
                    NullableIntResetter.Reset(ref emptyInt);
                    SingletonHolder10112.Invoke(employee, emptyInt);
                }

                floatingType = Sentinel0697.Invoke(employee);
                // Subtracting a stored offset maps the enum onto cases 0 to 2. If the enum value
                // is the offset plus 2, the difference is 2 and only case 2 runs. Any value
                // outside that range matches no case, and nothing in this switch is set.
                switch ((int)floatingType - EmbeddedDataReader.ReadInt32(51688))
                {
                    // Case 0 covers every call in case 1 plus three more, each with its own stored
                    // value.
                    case 0:
                        SingletonHolder1424.Invoke(employee, EmbeddedDataReader.ReadInt32(51692));
                        Holder120.Invoke(employee, EmbeddedDataReader.ReadInt32(51696));
                        InstanceHolder06518.Invoke(employee, EmbeddedDataReader.ReadInt32(51700));
                        InstanceHolder1292.Invoke(employee, EmbeddedDataReader.ReadInt32(51704));
                        InstanceHolder0156.Invoke(employee, (short)EmbeddedDataReader.ReadInt32(51708));
                        SlotHolder0703.Invoke(employee, EmbeddedDataReader.ReadInt32(51712) != 0);
                        InstanceHolder0965.Invoke(employee, EmbeddedDataReader.ReadInt32(51716));
                        SingletonHolderExtra.Invoke(employee, EmbeddedDataReader.ReadInt32(51720));
                        InstanceHolder01130.Invoke(employee, EmbeddedDataReader.ReadInt32(51724) != 0);
                        break;
                    // Case 2 touches only these two calls, leaving the others from case 0
                    // unchanged.
                    case 2:
                        InstanceHolder0965.Invoke(employee, EmbeddedDataReader.ReadInt32(51728));
                        SingletonHolderExtra.Invoke(employee, EmbeddedDataReader.ReadInt32(51732));
                        break;
                    case 1:
                        SingletonHolder1424.Invoke(employee, EmbeddedDataReader.ReadInt32(51736));
                        Holder120.Invoke(employee, EmbeddedDataReader.ReadInt32(51740));
                        InstanceHolder06518.Invoke(employee, EmbeddedDataReader.ReadInt32(51744));
                        InstanceHolder1292.Invoke(employee, EmbeddedDataReader.ReadInt32(51748));
                        InstanceHolder0156.Invoke(employee, (short)EmbeddedDataReader.ReadInt32(51752));
                        SlotHolder0703.Invoke(employee, EmbeddedDataReader.ReadInt32(51756) != 0);
                        break;
                }

                isUnique = InstanceHolder08930.Invoke(employee);
                // The same offset pattern applies here. Cases 0 to 2 each set a different group of
                // calls, and any other difference sets none of them.
                switch ((int)isUnique - EmbeddedDataReader.ReadInt32(51760))
                {
                    case 0:
                        Sentinel0835.Invoke(employee, (short)EmbeddedDataReader.ReadInt32(51764));
                        SingletonHolder0514.Invoke(employee, EmbeddedDataReader.ReadInt32(51768));
                        Sentinel1209.Invoke(employee, EmbeddedDataReader.ReadInt32(51772));
                        Singleton1362.Invoke(employee, EmbeddedDataReader.ReadInt32(51776));
                        SingletonHolderFortyNine.Invoke(employee, EmbeddedDataReader.ReadInt32(51780));
                        InstanceHolder0373.Invoke(employee, EmbeddedDataReader.ReadInt32(51784));
                        Holder0272.Invoke(employee, EmbeddedDataReader.ReadInt32(51788));
                        NullableIntResetter.Reset(ref emptyInt);
                        SingletonHolder1422.Invoke(employee, emptyInt);
                        StaticHolder1073.Invoke(employee, (short)EmbeddedDataReader.ReadInt32(51792));
                        SingletonHolder10921.Invoke(employee, EmbeddedDataReader.ReadInt32(51796));
                        SingletonHolder12917.Invoke(employee, EmbeddedDataReader.ReadInt32(51800));
                        SingletonHolder14014.Invoke(employee, EmbeddedDataReader.ReadInt32(51804));
                        break;
                    case 1:
                        // The nullable short is reset before it is passed, the same way as the
                        // nullable int.
                        NullableShortResetter.ResetValue(ref emptyShort);
                        StateMarker074.Invoke(employee, emptyShort);
                        SingletonHolderFortyNine.Invoke(employee, EmbeddedDataReader.ReadInt32(51808));
                        InstanceHolder0373.Invoke(employee, EmbeddedDataReader.ReadInt32(51812));
                        Holder0272.Invoke(employee, EmbeddedDataReader.ReadInt32(51816));
                        NullableIntResetter.Reset(ref emptyInt);
                        SingletonHolder1422.Invoke(employee, emptyInt);
                        // In the nested switch, case 0 makes the calls of both case 1 and case 2,
                        // each with its own stored values.
                        ezType = InstanceHolder14417.Invoke(employee);
                        switch ((int)ezType - EmbeddedDataReader.ReadInt32(51820))
                        {
                            case 0:
                                SingletonHolder0514.Invoke(employee, EmbeddedDataReader.ReadInt32(51824));
                                Sentinel1209.Invoke(employee, EmbeddedDataReader.ReadInt32(51828));
                                Singleton1362.Invoke(employee, EmbeddedDataReader.ReadInt32(51832));
                                break;
                            case 1:
                                SingletonHolder0514.Invoke(employee, EmbeddedDataReader.ReadInt32(51836));
                                break;
                            case 2:
                                Sentinel1209.Invoke(employee, EmbeddedDataReader.ReadInt32(51840));
                                Singleton1362.Invoke(employee, EmbeddedDataReader.ReadInt32(51844));
                                break;
                        }
                        break;
                    case 2:
                        NullableShortResetter.ResetValue(ref emptyShort);
                        StateMarker074.Invoke(employee, emptyShort);
                        // Unlike the switches above, this value comes from paramFileMonthly, not
                        // from the employee.
                        hospitalProductivity = StaticHolder0492.Invoke(paramFileMonthly);
                        // On a match with the first stored value, three calls are made. On a match
                        // with the second, one nullable int is passed instead. Any other value
                        // makes neither.
                        if ((int)hospitalProductivity != EmbeddedDataReader.ReadInt32(51848))
                        {
                            if ((int)hospitalProductivity == EmbeddedDataReader.ReadInt32(51852))
                            {
                                NullableIntResetter.Reset(ref emptyInt);
                                SingletonHolder1422.Invoke(employee, emptyInt);
                            }
                        }
                        else
                        {
                            SingletonHolderFortyNine.Invoke(employee, EmbeddedDataReader.ReadInt32(51856));
                            InstanceHolder0373.Invoke(employee, EmbeddedDataReader.ReadInt32(51860));
                            Holder0272.Invoke(employee, EmbeddedDataReader.ReadInt32(51864));
                        }
                        // These four calls run in case 2 whatever the productivity value was.
                        Sentinel0835.Invoke(employee, (short)EmbeddedDataReader.ReadInt32(51868));
                        SingletonHolder0514.Invoke(employee, EmbeddedDataReader.ReadInt32(51872));
                        Sentinel1209.Invoke(employee, EmbeddedDataReader.ReadInt32(51876));
                        Singleton1362.Invoke(employee, EmbeddedDataReader.ReadInt32(51880));
                        break;
                }

                // These two calls are made only when the test on the employee returns false.
                if (!InstanceHolder10234.Invoke(employee))
                {
                    SingletonHolder01428.Invoke(employee, (short)EmbeddedDataReader.ReadInt32(51884));
                    InstanceHolder13031.Invoke(employee, EmbeddedDataReader.ReadInt32(51888));
                }
                // Unlike the reset nullables, this call always receives a non-null int? built from
                // a stored value.
                ThymeHolder.Invoke(employee, new int?(EmbeddedDataReader.ReadInt32(51892)));
            }

            // The common block runs after either branch, so these calls happen for every employee,
            // whichever path was taken.
            Sentinel0212.Invoke(employee, (short)EmbeddedDataReader.ReadInt32(51896));
            InstanceHolder14611.Invoke(employee, EmbeddedDataReader.ReadInt32(51900) != 0);
            SingletonHolder03423.Invoke(employee, EmbeddedDataReader.ReadInt32(51904) != 0);
            InstanceHolder09026.Invoke(employee, EmbeddedDataReader.ReadInt32(51908) != 0);
            Holder1362.Invoke(employee, EmbeddedDataReader.ReadInt32(51912));
            SingletonHolder0094.Invoke(employee, EmbeddedDataReader.ReadInt32(51916));
            InstanceHolder06518.Invoke(employee, EmbeddedDataReader.ReadInt32(51920));
            NullableShortResetter.ResetValue(ref emptyShort);
            InstanceHolder0963.Invoke(employee, emptyShort);
            // emptyBool starts as null and is reset before it is passed, as with the other
            // nullable locals.
            bool? emptyBool = default(bool?);
            NullableBoolResetter.Reset(ref emptyBool);
            InstanceHolder11027.Invoke(employee, emptyBool);
            StaticHolder70.Invoke(employee, EmbeddedDataReader.ReadInt32(51924) != 0);
            SingletonHolder0668.Invoke(employee, EmbeddedDataReader.ReadInt32(51928));
            Marker1382.Invoke(employee, EmbeddedDataReader.ReadInt32(51932));
            NullableShortResetter.ResetValue(ref emptyShort);
            Sentinel0882.Invoke(employee, emptyShort);
            InstanceHolder436.Invoke(employee, EmbeddedDataReader.ReadInt32(51936) != 0);
            SingletonHolder05426.Invoke(employee, EmbeddedDataReader.ReadInt32(51940) != 0);
            // An empty string is passed here, not a stored value.
            SingletonHolder10610.Invoke(employee, "");
            NullableShortResetter.ResetValue(ref emptyShort);
            Sentinel0154.Invoke(employee, emptyShort);
            Sentinel1437.Invoke(employee, EmbeddedDataReader.ReadInt32(51944));
            InstanceHolder0748.Invoke(employee, EmbeddedDataReader.ReadInt32(51948));
            AmberBeaconTwo.Invoke(employee, (short)EmbeddedDataReader.ReadInt32(51952));
            InstanceHolder12724.Invoke(employee, EmbeddedDataReader.ReadInt32(51956) != 0);
            InstanceHolder13516.Invoke(employee, "");
            InstanceHolder04722.Invoke(employee, EmbeddedDataReader.ReadInt32(51960));
            // emptyLong follows the same declare, reset and pass pattern as the other nullable
            // locals.
            long? emptyLong = default(long?);
            NullableLongResetter.ClearValue(ref emptyLong);
            SingletonMarker087.Invoke(employee, emptyLong);
            NullableIntResetter.Reset(ref emptyInt);
            ProtectedSharedInstanceHolder124.Invoke(employee, emptyInt);

            // The branch cache decides whether a value read from the employee is passed back to
            // the employee through a second call. When the test is false, that second call is not
            // made.
            if (Sentinel32.Invoke(branchConfigCache))
            {
                SelfInstanceHolder123.Invoke(employee, InstanceHolder08012.Invoke(employee));
            }

            // This call comes last, so it sees every value set above. It receives the employee
            // together with a shared list of items.
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException<Employee>(employee, StringListHolder.Items);
        }

        #endregion
    }
}
