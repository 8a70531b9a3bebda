/*
 * Adds one record's contractCode and accessGateCode into the values held by a
 * CalculationDailyWorkParameterTemp, but does nothing unless at least one code is above a
 * threshold read from embedded data. The work runs in three stages against the same fileInfo and
 * temp object. A gated block may update one of four groups, chosen by the card enumeration or by
 * its CardMetadataAttribute. A switch then picks one of seventeen groups by the enumeration's
 * offset and adds both codes plus a byte increment. A second switch passes fileInfo and
 * accessGateCode, truncated to short, to one call; the method is static and keeps no state of its
 * own.
 */
using System;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.Helpers;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator2 : IDisposable
    {
        #region AddDailyWorkTime

        /// <summary>
        /// Adds the work times of a card record to the totals of the daily work parameters
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <param name="contractCode"></param>
        /// <param name="accessGateCode"></param>
        /// <param name="dailyWorkParameterTemp"></param>
        private static void AddDailyWorkTime(CalculationDataFileInfo fileInfo
            , int contractCode, int accessGateCode,
            CalculationDailyWorkParameterTemp dailyWorkParameterTemp)
        {
            // Both thresholds are read from embedded data on every call. Because ||
            // short-circuits, the second read happens only when contractCode does not exceed the
            // first threshold. If neither code exceeds its threshold the method returns having
            // made no call on dailyWorkParameterTemp or fileInfo; for example, contractCode equal
            // to the first threshold and accessGateCode equal to the second leave everything
            // untouched.
            if (contractCode > EmbeddedDataReader.ReadInt32(107916) ||
                accessGateCode > EmbeddedDataReader.ReadInt32(107920))
            {
                // Declared without a value because it is assigned only inside the nested branch;
                // it is reassigned before each switch below, since C# definite assignment would
                // otherwise reject reading it after the if block.
                CardNumberEnumeration cardNumberEnumeration;
                // isProvider is a nullable bool passed by ref, so the evaluator can see null and
                // can also overwrite the local.
                bool? isProvider = Sentinel1136.Invoke(fileInfo);
                if (SharedInstanceHolder128.Evaluate(ref isProvider))
                {
                    // Fetched again before the second check because the previous Evaluate received
                    // it by ref and may have replaced it; this makes the second check start from
                    // the value taken from fileInfo rather than whatever the first check left
                    // behind.
                    isProvider = Sentinel1136.Invoke(fileInfo);
                    if (ApprovalStatusChecker.Evaluate(ref isProvider))
                    {
                        // The card enumeration decides which pair of calls runs: two direct
                        // enumeration matches first, then the card's metadata attribute as a
                        // fallback. At most one of the four branches runs per call, and if nothing
                        // matches, this block has no effect.
                        cardNumberEnumeration = SingletonHolder10817.Invoke(fileInfo);
                        if ((int)cardNumberEnumeration == EmbeddedDataReader.ReadInt32(107924))
                        {
                            // Each branch in this block passes accessGateCode as it is, with
                            // nothing added, followed by a byte value read from embedded data.
                            SingletonMarker141.Invoke(dailyWorkParameterTemp, accessGateCode);
                            // The cast to byte keeps only the low eight bits of the embedded
                            // value, so a read value of 256 would arrive as 0.
                            InstanceHolder1133.Invoke(dailyWorkParameterTemp,
                                (byte)EmbeddedDataReader.ReadInt32(107932));
                        }
                        else if ((int)cardNumberEnumeration == EmbeddedDataReader.ReadInt32(107928))
                        {
                            InstanceHolder00819.Invoke(dailyWorkParameterTemp, accessGateCode);
                            InstanceHolder1210.Invoke(dailyWorkParameterTemp,
                                (byte)EmbeddedDataReader.ReadInt32(107936));
                        }
                        else
                        {
                            // The attribute is looked up on the enumeration value returned again
                            // for fileInfo, not on the local assigned above.
                            CardMetadataAttribute attribute = Dalnoro.Common.ReflectionHelper
                                .GetAttribute<CardMetadataAttribute>(SingletonHolder10817.Invoke(fileInfo));
                            // CardMetadataReader is called anew for each comparison, up to three
                            // times on the else-if path, so every comparison uses a fresh reading
                            // of the same attribute.
                            if ((int)CardMetadataReader.Invoke(attribute) == EmbeddedDataReader.ReadInt32(107940))
                            {
                                SingletonHolder14321.Invoke(dailyWorkParameterTemp, accessGateCode);
                                SingletonHolder13719.Invoke(dailyWorkParameterTemp,
                                    (byte)EmbeddedDataReader.ReadInt32(107944));
                            }
                            else if ((int)CardMetadataReader.Invoke(attribute) == EmbeddedDataReader.ReadInt32(107948) ||
                                     (int)CardMetadataReader.Invoke(attribute) == EmbeddedDataReader.ReadInt32(107952))
                            {
                                // Reached when the metadata value matches either of two embedded
                                // values; a value matching neither leaves this block without
                                // making any call.
                                InstanceHolder0072.Invoke(dailyWorkParameterTemp, accessGateCode);
                                FieldProxy01.Invoke(dailyWorkParameterTemp,
                                    (byte)EmbeddedDataReader.ReadInt32(107956));
                            }
                        }
                    }
                }

                // Read again whether or not the gated block ran, so this switch also works when
                // either Evaluate returned false.
                cardNumberEnumeration = SingletonHolder10817.Invoke(fileInfo);
                // Subtracting an embedded offset maps the enumeration onto cases 0 to 22. Offsets
                // 6, 7, 13, 14, 15 and 20, and anything below 0 or above 22, match no case and
                // skip this stage. Every case follows one pattern on its own calls: one call's
                // value plus contractCode goes to a second call, a third call's value plus
                // accessGateCode goes to a fourth, and a fifth call's value plus an embedded
                // increment goes as a byte to a sixth.
                switch ((int)cardNumberEnumeration - EmbeddedDataReader.ReadInt32(107960))
                {
                    case 9:
                        SingletonHolder09928.Invoke(dailyWorkParameterTemp,
                            Marker0502.Invoke(dailyWorkParameterTemp) + contractCode);
                        TansyHolder.Invoke(dailyWorkParameterTemp,
                            StaticHolder061.Invoke(dailyWorkParameterTemp) + accessGateCode);
                        // The sum is cast to byte, which in the default unchecked context keeps
                        // the low eight bits: a current value of 255 plus an increment of 1 is
                        // passed as 0.
                        InstanceHolder08115.Invoke(dailyWorkParameterTemp,
                            (byte)(SelfHolder115.Invoke(dailyWorkParameterTemp) + EmbeddedDataReader.ReadInt32(107964)));
                        break;
                    // Same pattern as the case above; the cases differ only in which calls they
                    // use and which embedded increment they read.
                    case 11:
                        Sentinel1099.Invoke(dailyWorkParameterTemp,
                            StaticHolder43.Invoke(dailyWorkParameterTemp) + contractCode);
                        StaticHolder46.Invoke(dailyWorkParameterTemp,
                            InstanceHolder13632.Invoke(dailyWorkParameterTemp) + accessGateCode);
                        InstanceHolder13013.Invoke(dailyWorkParameterTemp,
                            (byte)(SingletonHolder03811.Invoke(dailyWorkParameterTemp) + EmbeddedDataReader.ReadInt32(107968)));
                        break;
                    case 12:
                        SingletonHolder0067.Invoke(dailyWorkParameterTemp,
                            SingletonHolder08316.Invoke(dailyWorkParameterTemp) + contractCode);
                        FieldProxy02.Invoke(dailyWorkParameterTemp,
                            FernLagoon.Invoke(dailyWorkParameterTemp) + accessGateCode);
                        FieldProxy04.Invoke(dailyWorkParameterTemp,
                            (byte)(FieldProxy03.Invoke(dailyWorkParameterTemp) + EmbeddedDataReader.ReadInt32(107972)));
                        break;
                    case 10:
                        SharedHolder119.Invoke(dailyWorkParameterTemp,
                            FieldProxy05.Invoke(dailyWorkParameterTemp) + contractCode);
                        ReedGrid.Invoke(dailyWorkParameterTemp,
                            InstanceHolder14923.Invoke(dailyWorkParameterTemp) + accessGateCode);
                        SingletonHolder01718.Invoke(dailyWorkParameterTemp,
                            (byte)(SingletonHolder1294.Invoke(dailyWorkParameterTemp) + EmbeddedDataReader.ReadInt32(107976)));
                        break;
                    case 16:
                        InstanceHolder0399.Invoke(dailyWorkParameterTemp,
                            InstanceHolder0114.Invoke(dailyWorkParameterTemp) + contractCode);
                        SingletonHolder010.Invoke(dailyWorkParameterTemp,
                            InstanceHolder06815.Invoke(dailyWorkParameterTemp) + accessGateCode);
                        SingletonHolder1345.Invoke(dailyWorkParameterTemp,
                            (byte)(SingletonHolder1026.Invoke(dailyWorkParameterTemp) + EmbeddedDataReader.ReadInt32(107980)));
                        break;
                    case 17:
                        SingletonHolder03513.Invoke(dailyWorkParameterTemp,
                            InstanceHolder15015.Invoke(dailyWorkParameterTemp) + contractCode);
                        Sentinel074.Invoke(dailyWorkParameterTemp,
                            Quagmire.Invoke(dailyWorkParameterTemp) + accessGateCode);
                        InstanceHolder06220.Invoke(dailyWorkParameterTemp,
                            (byte)(SharedHolder512.Invoke(dailyWorkParameterTemp) + EmbeddedDataReader.ReadInt32(107984)));
                        break;
                    case 18:
                        SingletonHolder14917.Invoke(dailyWorkParameterTemp,
                            FieldProxy06.Invoke(dailyWorkParameterTemp) + contractCode);
                        Sentinel095.Invoke(dailyWorkParameterTemp,
                            Sentinel1186.Invoke(dailyWorkParameterTemp) + accessGateCode);
                        SingletonHolder01515.Invoke(dailyWorkParameterTemp,
                            (byte)(Holder0334.Invoke(dailyWorkParameterTemp) + EmbeddedDataReader.ReadInt32(107988)));
                        break;
                    case 19:
                        SingletonHolder11511.Invoke(dailyWorkParameterTemp,
                            SingletonHolder06526.Invoke(dailyWorkParameterTemp) + contractCode);
                        Holder1462.Invoke(dailyWorkParameterTemp,
                            InstanceHolder873.Invoke(dailyWorkParameterTemp) + accessGateCode);
                        SingletonHolder1326.Invoke(dailyWorkParameterTemp,
                            (byte)(IsleHolder3.Invoke(dailyWorkParameterTemp) + EmbeddedDataReader.ReadInt32(107992)));
                        break;
                    // C# matches cases by value, so the order they appear in here has no effect;
                    // none falls through, because each one ends in break.
                    case 8:
                        SingletonHolder03613.Invoke(dailyWorkParameterTemp,
                            InstanceHolder031.Invoke(dailyWorkParameterTemp) + contractCode);
                        SingletonHolder1114.Invoke(dailyWorkParameterTemp,
                            SingletonHolderOneHundredThirtySix.Invoke(dailyWorkParameterTemp) + accessGateCode);
                        StaticHolder080.Invoke(dailyWorkParameterTemp,
                            (byte)(Singleton033.Invoke(dailyWorkParameterTemp) + EmbeddedDataReader.ReadInt32(107996)));
                        break;
                    // Offsets 0 to 5 form the lowest run of handled values.
                    case 0:
                        SingletonHolder04427.Invoke(dailyWorkParameterTemp,
                            SingletonHolder13319.Invoke(dailyWorkParameterTemp) + contractCode);
                        Slot1282.Invoke(dailyWorkParameterTemp,
                            InstanceHolder13325.Invoke(dailyWorkParameterTemp) + accessGateCode);
                        SentinelType001.Invoke(dailyWorkParameterTemp,
                            (byte)(SingletonHolder09122.Invoke(dailyWorkParameterTemp) + EmbeddedDataReader.ReadInt32(108000)));
                        break;
                    case 1:
                        SingletonHolder06829.Invoke(dailyWorkParameterTemp,
                            FieldProxy07.Invoke(dailyWorkParameterTemp) + contractCode);
                        Sentinel0275.Invoke(dailyWorkParameterTemp,
                            SingletonHolder13822.Invoke(dailyWorkParameterTemp) + accessGateCode);
                        SingletonHolder02820.Invoke(dailyWorkParameterTemp,
                            (byte)(InstanceHolder11615.Invoke(dailyWorkParameterTemp) + EmbeddedDataReader.ReadInt32(108004)));
                        break;
                    case 2:
                        StaticHolder1012.Invoke(dailyWorkParameterTemp,
                            Sentinel0786.Invoke(dailyWorkParameterTemp) + contractCode);
                        StaticHolder0342.Invoke(dailyWorkParameterTemp,
                            InstanceHolder11516.Invoke(dailyWorkParameterTemp) + accessGateCode);
                        InstanceHolder11424.Invoke(dailyWorkParameterTemp,
                            (byte)(SingletonHolder04423.Invoke(dailyWorkParameterTemp) + EmbeddedDataReader.ReadInt32(108008)));
                        break;
                    case 3:
                        InstanceHolder14632.Invoke(dailyWorkParameterTemp,
                            InstanceHolder05117.Invoke(dailyWorkParameterTemp) + contractCode);
                        InstanceHolder12418.Invoke(dailyWorkParameterTemp,
                            InstanceHolder08822.Invoke(dailyWorkParameterTemp) + accessGateCode);
                        InstanceHolder255.Invoke(dailyWorkParameterTemp,
                            (byte)(FieldProxy08.Invoke(dailyWorkParameterTemp) + EmbeddedDataReader.ReadInt32(108012)));
                        break;
                    case 4:
                        SelfHolder007.Invoke(dailyWorkParameterTemp,
                            WrenVault.Invoke(dailyWorkParameterTemp) + contractCode);
                        TokenMaple.Invoke(dailyWorkParameterTemp,
                            SingletonHolder10010.Invoke(dailyWorkParameterTemp) + accessGateCode);
                        InstanceHolder02528.Invoke(dailyWorkParameterTemp,
                            (byte)(SingletonHolder07213.Invoke(dailyWorkParameterTemp) + EmbeddedDataReader.ReadInt32(108016)));
                        break;
                    case 5:
                        InstanceHolder02123.Invoke(dailyWorkParameterTemp,
                            SlotHolder135.Invoke(dailyWorkParameterTemp) + contractCode);
                        EtaBeacon.Invoke(dailyWorkParameterTemp,
                            InstanceHolder10626.Invoke(dailyWorkParameterTemp) + accessGateCode);
                        InstanceHolder00825.Invoke(dailyWorkParameterTemp,
                            (byte)(InstanceHolder08514.Invoke(dailyWorkParameterTemp) + EmbeddedDataReader.ReadInt32(108020)));
                        break;
                    // Cases 21 and 22 are the highest offsets handled; offset 20 has no case and
                    // is skipped.
                    case 21:
                        SingletonHolder02522.Invoke(dailyWorkParameterTemp,
                            InstanceHolder00616.Invoke(dailyWorkParameterTemp) + contractCode);
                        SingletonHolder07410.Invoke(dailyWorkParameterTemp,
                            SingletonMarker057.Invoke(dailyWorkParameterTemp) + accessGateCode);
                        Marker136.Invoke(dailyWorkParameterTemp,
                            (byte)(InstanceHolder0017.Invoke(dailyWorkParameterTemp) + EmbeddedDataReader.ReadInt32(108024)));
                        break;
                    case 22:
                        SingletonHolder1486.Invoke(dailyWorkParameterTemp,
                            InstanceHolder04625.Invoke(dailyWorkParameterTemp) + contractCode);
                        SingletonHolder12728.Invoke(dailyWorkParameterTemp,
                            InstanceHolder08611.Invoke(dailyWorkParameterTemp) + accessGateCode);
                        InstanceHolder00429.Invoke(dailyWorkParameterTemp,
                            (byte)(InstanceHolder01019.Invoke(dailyWorkParameterTemp) + EmbeddedDataReader.ReadInt32(108028)));
                        break;
                }

                // Read a third time for the last stage, whose offset is read from a different
                // embedded position than the one used by the switch above.
                cardNumberEnumeration = SingletonHolder10817.Invoke(fileInfo);
                // Its case labels are the same seventeen values as the first switch's. Whether the
                // same enumeration values reach them depends on the two offsets that were read.
                // Values with no matching label make no call.
                switch ((int)cardNumberEnumeration - EmbeddedDataReader.ReadInt32(108032))
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 21:
                    case 22:
                        // The cast to short keeps the low sixteen bits in an unchecked context:
                        // 70000 becomes 4464, and 40000 becomes -25536.
                        SingletonHolder1255.Invoke(fileInfo, (short)accessGateCode);
                        break;
                }
            }
        }

        #endregion
    }
}
