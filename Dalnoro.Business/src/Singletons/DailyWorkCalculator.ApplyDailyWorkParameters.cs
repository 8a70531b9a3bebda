/*
 * Adds a day's worked minutes and extra minutes into one of several groups of totals held on a
 * daily parameter object, choosing the group from the card number value that ElmCompassTwo returns
 * for the file. The single static method touches no instance state of DailyWorkCalculator. Its
 * thresholds, offsets and increments come from EmbeddedDataReader at fixed positions, and each
 * total is updated by reading it through one delegate and writing it back through another. After
 * the totals change, the card value is read again and, if it falls in the handled set, the extra
 * minutes are written back onto the file info as a nullable short.
 */
namespace Singletons
{
    sealed partial class DailyWorkCalculator:   global::System.IDisposable
    {
        /// <summary>
        /// fileInfo is only read for its card value and, at the end, receives the extra minutes.
        /// dailyParameters is the object whose totals are changed in place. Nothing is returned, so
        /// every effect of the call is a side effect on these two arguments.
        /// </summary>
        static void ApplyDailyWorkParameters(global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDataFileInfo fileInfo, int
        minutes, int extraMinutes,
        global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDailyWorkParameterTemp dailyParameters)
        {
            // Nothing happens unless minutes exceeds the first embedded threshold or extraMinutes
            // exceeds the second. If both are at or below their thresholds, neither object is
            // changed.
            if (minutes > EmbeddedDataReader.ReadInt32(99860) || extraMinutes >
            EmbeddedDataReader.ReadInt32(99864)) {
                // The card enumeration is converted to an int and shifted by an embedded offset,
                // so the case labels below are relative positions rather than raw enum values.
                global::Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration i = ElmCompassTwo.Invoke(fileInfo);
                // n holds the byte counter read in whichever case runs. It must be assigned inside
                // each case because it is only used there.
                byte n;
                // A shifted value with no matching case, such as 6, 7, 13 to 15, 20, a negative
                // number or anything above 22, skips every update here but still reaches the
                // re-read below.
                switch ((int)i - EmbeddedDataReader.ReadInt32(99868)) {
                // Each case follows the same three steps on its own group of members. It adds
                // minutes to one total, adds extraMinutes to a second total, and then raises a
                // byte counter by an embedded step.
                case 9:
                    SingletonHolder06918.Invoke(dailyParameters, InstanceHolder08424.Invoke(dailyParameters) + minutes);
                    Holder0432.Invoke(dailyParameters, InstanceHolder01817.Invoke(dailyParameters) + extraMinutes);
                    n = CountHolder09.Invoke(dailyParameters);
                    // The sum is cast back to byte, so it wraps in the default unchecked context.
                    // For example, a counter of 250 with a step of 10 gives 260, which is stored
                    // as 4.
                    Sentinel1379.Invoke(dailyParameters, (byte)(n + EmbeddedDataReader.ReadInt32(99872)));
                break;
                case 11:
                    SingletonHolder01311.Invoke(dailyParameters, SlotHolder1162.Invoke(dailyParameters) + minutes);
                    SelfHolder067.Invoke(dailyParameters, InstanceHolder09121.Invoke(dailyParameters) + extraMinutes);
                    n = InstanceHolder593.Invoke(dailyParameters);
                    InstanceHolder0446.Invoke(dailyParameters, (byte)(n + EmbeddedDataReader.ReadInt32(99876)));
                break;
                case 12:
                    InstanceHolder0969.Invoke(dailyParameters, InstanceHolder07026.Invoke(dailyParameters) + minutes);
                    ProtectedSharedInstanceHolder100.Invoke(dailyParameters, InstanceHolder11724.Invoke(dailyParameters) + extraMinutes);
                    n = InstanceHolder07526.Invoke(dailyParameters);
                    Sentinel1166.Invoke(dailyParameters, (byte)(n + EmbeddedDataReader.ReadInt32(99880)));
                break;
                case 10:
                    StaticHolder0262.Invoke(dailyParameters, InstanceHolder0905.Invoke(dailyParameters) + minutes);
                    StaticHolder031.Invoke(dailyParameters, InstanceHolder10831.Invoke(dailyParameters) + extraMinutes);
                    n = FernKiln.Invoke(dailyParameters);
                    Sentinel1267.Invoke(dailyParameters, (byte)(n + EmbeddedDataReader.ReadInt32(99884)));
                break;
                case 16:
                    SingletonHolder12011.Invoke(dailyParameters, InstanceHolder02613.Invoke(dailyParameters) + minutes);
                    SingletonMarker086.Invoke(dailyParameters, Sentinel1066.Invoke(dailyParameters) + extraMinutes);
                    n = SingletonHolder11613.Invoke(dailyParameters);
                    SingletonHolder03529.Invoke(dailyParameters, (byte)(n + EmbeddedDataReader.ReadInt32(99888)));
                break;
                case 17:
                    InstanceHolder14820.Invoke(dailyParameters, SingletonMarker091.Invoke(dailyParameters) + minutes);
                    InstanceHolder01316.Invoke(dailyParameters, SingletonHolder13614.Invoke(dailyParameters) + extraMinutes);
                    n = SingletonSlot124.Invoke(dailyParameters);
                    SingletonHolder14710.Invoke(dailyParameters, (byte)(n + EmbeddedDataReader.ReadInt32(99892)));
                break;
                case 18:
                    InstanceHolder195.Invoke(dailyParameters, Sentinel1444.Invoke(dailyParameters) + minutes);
                    InstanceHolder0105.Invoke(dailyParameters, SingletonHolder04014.Invoke(dailyParameters) + extraMinutes);
                    n = Slot142.Invoke(dailyParameters);
                    SingletonHolder0173.Invoke(dailyParameters, (byte)(n + EmbeddedDataReader.ReadInt32(99896)));
                break;
                case 19:
                    AxleHolder.Invoke(dailyParameters, Sentinel0505.Invoke(dailyParameters) + minutes);
                    SingletonHolder03129.Invoke(dailyParameters, InstanceHolder03217.Invoke(dailyParameters) + extraMinutes);
                    n = InstanceHolder0713.Invoke(dailyParameters);
                    SingletonMarker045.Invoke(dailyParameters, (byte)(n + EmbeddedDataReader.ReadInt32(99900)));
                break;
                case 8:
                {
                    // Only this case wraps its body in a block. The block has no effect on the
                    // result, since the steps are the same as in the other cases.
                    Holder1003.Invoke(dailyParameters, InstanceHolder0038.Invoke(dailyParameters) + minutes);
                    SlotHolder0562.Invoke(dailyParameters, SlotHolder1113.Invoke(dailyParameters) + extraMinutes);
                    n = SingletonHolder0246.Invoke(dailyParameters);
                    EclipseHolder.Invoke(dailyParameters, (byte)(n + EmbeddedDataReader.ReadInt32(99904)));
                }
                break;
                // The int additions on the totals are also unchecked. A total near int.MaxValue
                // plus minutes wraps to a negative number instead of throwing.
                case 0:
                    Holder0612.Invoke(dailyParameters, InstanceHolder0199.Invoke(dailyParameters) + minutes);
                    Slot1162.Invoke(dailyParameters, InstanceHolder1065.Invoke(dailyParameters) + extraMinutes);
                    n = Slot066.Invoke(dailyParameters);
                    SelfHolder095.Invoke(dailyParameters, (byte)(n + EmbeddedDataReader.ReadInt32(99908)));
                    break;
                case 1:
                    Marker1313.Invoke(dailyParameters, SingletonHolder08819.Invoke(dailyParameters) + minutes);
                    SingletonHolder08225.Invoke(dailyParameters, SingletonHolder02718.Invoke(dailyParameters) + extraMinutes);
                    n = SlotHolder0332.Invoke(dailyParameters);
                    ProtectedSharedInstanceHolder18.Invoke(dailyParameters, (byte)(n + EmbeddedDataReader.ReadInt32(99912)));
                    break;
                case 2:
                    Singleton1342.Invoke(dailyParameters, InstanceHolder0214.Invoke(dailyParameters) + minutes);
                    EstuaryHolder.Invoke(dailyParameters, InstanceHolder1236.Invoke(dailyParameters) + extraMinutes);
                    n = Holder073.Invoke(dailyParameters);
                    SingletonHolder07326.Invoke(dailyParameters, (byte)(n + EmbeddedDataReader.ReadInt32(99916)));
                    break;
                case 3:
                    SingletonHolder04530.Invoke(dailyParameters, SingletonHolderOneHundredEleven.Invoke(dailyParameters) + minutes);
                    HazelSlot.Invoke(dailyParameters, InstanceHolder13213.Invoke(dailyParameters) + extraMinutes);
                    n = InstanceHolder0237.Invoke(dailyParameters);
                    Holder0265.Invoke(dailyParameters, (byte)(n + EmbeddedDataReader.ReadInt32(99920)));
                break;
                case 4:
                    Sentinel0854.Invoke(dailyParameters, AmountHolder04.Invoke(dailyParameters) + minutes);
                    SelfInstanceHolder098.Invoke(dailyParameters, EtaToken.Invoke(dailyParameters) + extraMinutes);
                    n = SharedHolder93.Invoke(dailyParameters);
                    OmicronSentinel.Invoke(dailyParameters, (byte)(n + EmbeddedDataReader.ReadInt32(99924)));
                break;
                case 5:
                    SingletonHolder07910.Invoke(dailyParameters, InstanceHolder07121.Invoke(dailyParameters) + minutes);
                    TokenGinger.Invoke(dailyParameters, InstanceHolder0687.Invoke(dailyParameters) + extraMinutes);
                    n = SingletonHolder01014.Invoke(dailyParameters);
                    InstanceHolder0696.Invoke(dailyParameters, (byte)(n + EmbeddedDataReader.ReadInt32(99928)));
                break;
                case 21:
                    SlotHolder115.Invoke(dailyParameters, InstanceHolder175.Invoke(dailyParameters) + minutes);
                    InstanceHolder13615.Invoke(dailyParameters, InstanceHolder14423.Invoke(dailyParameters) + extraMinutes);
                    n = Marker1223.Invoke(dailyParameters);
                    RidgeHolder2.Invoke(dailyParameters, (byte)(n + EmbeddedDataReader.ReadInt32(99932)));
                break;
                case 22:
                    SlotHolder050.Invoke(dailyParameters, AmountHolder22.Invoke(dailyParameters) + minutes);
                    PylonHolder.Invoke(dailyParameters, SingletonHolder03324.Invoke(dailyParameters) + extraMinutes);
                    n = SingletonHolder0566.Invoke(dailyParameters);
                    SingletonHolder18.Invoke(dailyParameters, (byte)(n + EmbeddedDataReader.ReadInt32(99936)));
                break;
                }
                // The card value is fetched a second time rather than reusing i. The gate below is
                // therefore decided by a fresh call and by its own embedded offset.
                i = ElmCompassTwo.Invoke(fileInfo);
                // This switch acts only as a filter. It uses a separate offset read, so whether it
                // agrees with the first switch depends on the two embedded values and on
                // ElmCompassTwo returning the same card value both times.
                switch ((int)i-EmbeddedDataReader.ReadInt32(99940)) {
                    // The accepted labels are the same seventeen values that the first switch
                    // handles.
                    case 0: case 1: case 2: case 3: case 4: case 5: case 8: case 9 : case 10: case 11: case 12: case 16: case 17: case 18: case 19: case 21 : case 22: break;
                    // For any other value the method returns early, so fileInfo keeps its previous
                    // extra-minutes value even though the guard above was passed.
                    default: return;
                }
                // extraMinutes is narrowed to short without a range check. A value of 40000, for
                // example, becomes -25536 before it is wrapped in the nullable.
                InstanceHolder0336.Invoke(fileInfo, new short?((short)extraMinutes));
            }
        }
    }
}
