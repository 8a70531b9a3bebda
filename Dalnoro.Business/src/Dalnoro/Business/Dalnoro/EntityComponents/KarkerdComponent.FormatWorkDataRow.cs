/*
 * Builds one formatted text row for a single day of an hourly employee's work data. It first picks
 * the day's data out of the work data, then takes the monthly parameters from the work data and
 * the final daily parameters from that day. From these it fills one object array: an entry time,
 * per-hour status and kind values, daily and monthly parameter fields, a few flags and many fixed
 * integers. The array and the UpdateDailyWorkSql member are passed together to
 * InstanceHolder452.Invoke, whose result is returned. Every slot position, array size, loop bound
 * and fixed value is read from EmbeddedDataReader at a fixed offset rather than written as a
 * literal, so the layout depends on that data as much as on this code.
 */
using System;
using System.ServiceModel;
using System.Data.Entity;
using Dalnoro.SharedConcepts;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.Data;
using Dalnoro.Common;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;
using Singletons;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class KarkerdComponent : BaseComponent
    {

        /// <summary>
        /// Static and reads only its arguments, data read through EmbeddedDataReader and the
        /// UpdateDailyWorkSql member, so it keeps no state between calls. dayIndex picks which day
        /// of workData becomes the row. Only the day's entry object is tested for null. Every other
        /// result is used as returned.
        /// </summary>
        private static string FormatWorkDataRow(global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEmployeeWorkData workData, int dayIndex)
        {
            // The day's data is fetched once and reused for the entry time, the hour loop, the
            // daily parameters, one direct field and the date that fills the last slot.
            global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyDayRelatedDataInInterval dayData = InstanceHolder0584.Get(workData, dayIndex);
            // The monthly parameters come from the whole work data, not from the chosen day, so
            // every day's row carries the same monthly fields.
            global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyMonthlyWorkParameter monthlyParameter = Sentinel88.Get(workData);
            // The daily parameters are derived from dayData, so they follow the chosen day. Their
            // getters fill most slots between the hour-kind block and the monthly block.
            global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyDailyWorkParameterFinal dailyParameter = SingletonHolder126.Get(dayData);
            // Read once here and stored in its own slot further down.
            int headerValue = EmbeddedDataReader.ReadInt32(74756);
            // entryTime starts null and is then passed by reference to NullableIntResetter.Reset.
            // Whatever Reset leaves is what gets stored when the day has no entry object.
            System.Nullable<int> entryTime = default(int?);
            NullableIntResetter.Reset(ref entryTime);
            // The entry object is optional. The assignment below runs only when it exists, so a
            // day without one keeps the value set by Reset.
            if (Sentinel0548.Get(dayData) != null)
            {
                // InstanceHolder0739.Invoke writes into entryTime by reference, using the value
                // DualHolder01 takes from the entry object.
                InstanceHolder0739.Invoke(ref entryTime, DualHolder01.Get(Sentinel0548.Get(dayData)));
            }
            // Both per-hour arrays get their sizes from stored data. Only positions visited by the
            // loop below are written, and every other position keeps what the factory put there.
            System.Nullable<int>[] hourStatus = NullableIntArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(74760));
            System.Nullable<int>[] hourKind = NullableIntArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(74764));
            int index;
            // The loop runs only when the day's hour count, from Sentinel1203, is above a stored
            // threshold. Otherwise both hour arrays are left exactly as created.
            if (Sentinel1203.Get(dayData) > EmbeddedDataReader.ReadInt32(74768))
            {
                // Start, step and both upper bounds are read from data. The index has to stay
                // below the day's hour count and below a second stored limit, so the loop reads no
                // more hours than the day holds and stops at that limit even when the day has
                // more.
                for (index = EmbeddedDataReader.ReadInt32(74772); index < Sentinel1203.Get(dayData) && index < EmbeddedDataReader.ReadInt32(74780); index += EmbeddedDataReader.ReadInt32(74776))
                {
                    // Status and kind for the same hour land at the same index in their two
                    // arrays, so a slot pair in the blocks below describes one hour.
                    // DayHoursGetter is called again for each element rather than cached.
                    hourStatus[index] = new System.Nullable<int>(SingletonMarker063.Get(DayHoursGetter.Get(dayData)[index]));
                    // The kind value is cast to int before being wrapped, so the array holds plain
                    // nullable ints whatever type SingletonHolder10817 returns.
                    hourKind[index] = new System.Nullable<int>((int)SingletonHolder10817.Get(DayHoursGetter.Get(dayData)[index]));
                }
            }
            // format and values go together to InstanceHolder452.Invoke at the end. Changing the
            // slot layout here and changing this member have to be done in step.
            string format = UpdateDailyWorkSql;
            // The array size comes from data, and so does every index written below. The order of
            // the assignment lines has no effect on where a value lands, and a new slot also needs
            // the stored size to cover it.
            object[] values = ObjectArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(74784));
            // Turns the hour-count test into 0 or 1, compares it with a stored value and stores
            // the result as a short. If the stored value is 1, the slot is 1 exactly when the
            // count is above the threshold. If it is 0, the result is inverted.
            values[EmbeddedDataReader.ReadInt32(74788)] = StateMarker091.Invoke((short)((Sentinel1203.Get(dayData) > EmbeddedDataReader.ReadInt32(74792) ? 1 : 0) == EmbeddedDataReader.ReadInt32(74796) ? 1 : 0));
            // Every value passes through StateMarker091.Invoke before it is stored, so the array
            // holds whatever that call returns, not the raw value.
            values[EmbeddedDataReader.ReadInt32(74800)] = StateMarker091.Invoke(headerValue);
            values[EmbeddedDataReader.ReadInt32(74804)] = StateMarker091.Invoke(entryTime);
            // This slot and the next 23 take 24 hourStatus entries, each at an index read from
            // data. Entries the loop never reached are stored as they stand.
            values[EmbeddedDataReader.ReadInt32(74808)] = StateMarker091.Invoke(hourStatus[EmbeddedDataReader.ReadInt32(74812)]);
            values[EmbeddedDataReader.ReadInt32(74816)] = StateMarker091.Invoke(hourStatus[EmbeddedDataReader.ReadInt32(74820)]);
            values[EmbeddedDataReader.ReadInt32(74824)] = StateMarker091.Invoke(hourStatus[EmbeddedDataReader.ReadInt32(74828)]);
            values[EmbeddedDataReader.ReadInt32(74832)] = StateMarker091.Invoke(hourStatus[EmbeddedDataReader.ReadInt32(74836)]);
            values[EmbeddedDataReader.ReadInt32(74840)] = StateMarker091.Invoke(hourStatus[EmbeddedDataReader.ReadInt32(74844)]);
            values[EmbeddedDataReader.ReadInt32(74848)] = StateMarker091.Invoke(hourStatus[EmbeddedDataReader.ReadInt32(74852)]);
            values[EmbeddedDataReader.ReadInt32(74856)] = StateMarker091.Invoke(hourStatus[EmbeddedDataReader.ReadInt32(74860)]);
            values[EmbeddedDataReader.ReadInt32(74864)] = StateMarker091.Invoke(hourStatus[EmbeddedDataReader.ReadInt32(74868)]);
            values[EmbeddedDataReader.ReadInt32(74872)] = StateMarker091.Invoke(hourStatus[EmbeddedDataReader.ReadInt32(74876)]);
            values[EmbeddedDataReader.ReadInt32(74880)] = StateMarker091.Invoke(hourStatus[EmbeddedDataReader.ReadInt32(74884)]);
            values[EmbeddedDataReader.ReadInt32(74888)] = StateMarker091.Invoke(hourStatus[EmbeddedDataReader.ReadInt32(74892)]);
            values[EmbeddedDataReader.ReadInt32(74896)] = StateMarker091.Invoke(hourStatus[EmbeddedDataReader.ReadInt32(74900)]);
            values[EmbeddedDataReader.ReadInt32(74904)] = StateMarker091.Invoke(hourStatus[EmbeddedDataReader.ReadInt32(74908)]);
            values[EmbeddedDataReader.ReadInt32(74912)] = StateMarker091.Invoke(hourStatus[EmbeddedDataReader.ReadInt32(74916)]);
            values[EmbeddedDataReader.ReadInt32(74920)] = StateMarker091.Invoke(hourStatus[EmbeddedDataReader.ReadInt32(74924)]);
            values[EmbeddedDataReader.ReadInt32(74928)] = StateMarker091.Invoke(hourStatus[EmbeddedDataReader.ReadInt32(74932)]);
            values[EmbeddedDataReader.ReadInt32(74936)] = StateMarker091.Invoke(hourStatus[EmbeddedDataReader.ReadInt32(74940)]);
            values[EmbeddedDataReader.ReadInt32(74944)] = StateMarker091.Invoke(hourStatus[EmbeddedDataReader.ReadInt32(74948)]);
            values[EmbeddedDataReader.ReadInt32(74952)] = StateMarker091.Invoke(hourStatus[EmbeddedDataReader.ReadInt32(74956)]);
            values[EmbeddedDataReader.ReadInt32(74960)] = StateMarker091.Invoke(hourStatus[EmbeddedDataReader.ReadInt32(74964)]);
            values[EmbeddedDataReader.ReadInt32(74968)] = StateMarker091.Invoke(hourStatus[EmbeddedDataReader.ReadInt32(74972)]);
            values[EmbeddedDataReader.ReadInt32(74976)] = StateMarker091.Invoke(hourStatus[EmbeddedDataReader.ReadInt32(74980)]);
            values[EmbeddedDataReader.ReadInt32(74984)] = StateMarker091.Invoke(hourStatus[EmbeddedDataReader.ReadInt32(74988)]);
            values[EmbeddedDataReader.ReadInt32(74992)] = StateMarker091.Invoke(hourStatus[EmbeddedDataReader.ReadInt32(74996)]);
            // This slot and the next 23 take 24 hourKind entries, again with indexes read from
            // data and following the same rule for unfilled entries.
            values[EmbeddedDataReader.ReadInt32(75000)] = StateMarker091.Invoke(hourKind[EmbeddedDataReader.ReadInt32(75004)]);
            values[EmbeddedDataReader.ReadInt32(75008)] = StateMarker091.Invoke(hourKind[EmbeddedDataReader.ReadInt32(75012)]);
            values[EmbeddedDataReader.ReadInt32(75016)] = StateMarker091.Invoke(hourKind[EmbeddedDataReader.ReadInt32(75020)]);
            values[EmbeddedDataReader.ReadInt32(75024)] = StateMarker091.Invoke(hourKind[EmbeddedDataReader.ReadInt32(75028)]);
            values[EmbeddedDataReader.ReadInt32(75032)] = StateMarker091.Invoke(hourKind[EmbeddedDataReader.ReadInt32(75036)]);
            values[EmbeddedDataReader.ReadInt32(75040)] = StateMarker091.Invoke(hourKind[EmbeddedDataReader.ReadInt32(75044)]);
            values[EmbeddedDataReader.ReadInt32(75048)] = StateMarker091.Invoke(hourKind[EmbeddedDataReader.ReadInt32(75052)]);
            values[EmbeddedDataReader.ReadInt32(75056)] = StateMarker091.Invoke(hourKind[EmbeddedDataReader.ReadInt32(75060)]);
            values[EmbeddedDataReader.ReadInt32(75064)] = StateMarker091.Invoke(hourKind[EmbeddedDataReader.ReadInt32(75068)]);
            values[EmbeddedDataReader.ReadInt32(75072)] = StateMarker091.Invoke(hourKind[EmbeddedDataReader.ReadInt32(75076)]);
            values[EmbeddedDataReader.ReadInt32(75080)] = StateMarker091.Invoke(hourKind[EmbeddedDataReader.ReadInt32(75084)]);
            values[EmbeddedDataReader.ReadInt32(75088)] = StateMarker091.Invoke(hourKind[EmbeddedDataReader.ReadInt32(75092)]);
            values[EmbeddedDataReader.ReadInt32(75096)] = StateMarker091.Invoke(hourKind[EmbeddedDataReader.ReadInt32(75100)]);
            values[EmbeddedDataReader.ReadInt32(75104)] = StateMarker091.Invoke(hourKind[EmbeddedDataReader.ReadInt32(75108)]);
            values[EmbeddedDataReader.ReadInt32(75112)] = StateMarker091.Invoke(hourKind[EmbeddedDataReader.ReadInt32(75116)]);
            values[EmbeddedDataReader.ReadInt32(75120)] = StateMarker091.Invoke(hourKind[EmbeddedDataReader.ReadInt32(75124)]);
            values[EmbeddedDataReader.ReadInt32(75128)] = StateMarker091.Invoke(hourKind[EmbeddedDataReader.ReadInt32(75132)]);
            values[EmbeddedDataReader.ReadInt32(75136)] = StateMarker091.Invoke(hourKind[EmbeddedDataReader.ReadInt32(75140)]);
            values[EmbeddedDataReader.ReadInt32(75144)] = StateMarker091.Invoke(hourKind[EmbeddedDataReader.ReadInt32(75148)]);
            values[EmbeddedDataReader.ReadInt32(75152)] = StateMarker091.Invoke(hourKind[EmbeddedDataReader.ReadInt32(75156)]);
            values[EmbeddedDataReader.ReadInt32(75160)] = StateMarker091.Invoke(hourKind[EmbeddedDataReader.ReadInt32(75164)]);
            values[EmbeddedDataReader.ReadInt32(75168)] = StateMarker091.Invoke(hourKind[EmbeddedDataReader.ReadInt32(75172)]);
            values[EmbeddedDataReader.ReadInt32(75176)] = StateMarker091.Invoke(hourKind[EmbeddedDataReader.ReadInt32(75180)]);
            values[EmbeddedDataReader.ReadInt32(75184)] = StateMarker091.Invoke(hourKind[EmbeddedDataReader.ReadInt32(75188)]);
            // Stored integers placed straight into the row. No input affects them.
            values[EmbeddedDataReader.ReadInt32(75192)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75196));
            values[EmbeddedDataReader.ReadInt32(75200)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75204));
            // This first block of daily-parameter getters runs to the end of the fields taken from
            // dailyParameter, with fixed stored values mixed in at a few slots.
            values[EmbeddedDataReader.ReadInt32(75208)] = StateMarker091.Invoke(SingletonSlot062.Get(dailyParameter));
            values[EmbeddedDataReader.ReadInt32(75212)] = StateMarker091.Invoke(InstanceHolder0725.Get(dailyParameter));
            values[EmbeddedDataReader.ReadInt32(75216)] = StateMarker091.Invoke(Holder0574.Get(dailyParameter));
            values[EmbeddedDataReader.ReadInt32(75220)] = StateMarker091.Invoke(Sentinel0337.Get(dailyParameter));
            values[EmbeddedDataReader.ReadInt32(75224)] = StateMarker091.Invoke(InstanceHolder0305.Get(dailyParameter));
            values[EmbeddedDataReader.ReadInt32(75228)] = StateMarker091.Invoke(StaticHolder64.Get(dailyParameter));
            values[EmbeddedDataReader.ReadInt32(75232)] = StateMarker091.Invoke(FlintHolder2.Get(dailyParameter));
            values[EmbeddedDataReader.ReadInt32(75236)] = StateMarker091.Invoke(InstanceHolder09224.Get(dailyParameter));
            values[EmbeddedDataReader.ReadInt32(75240)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75244));
            values[EmbeddedDataReader.ReadInt32(75248)] = StateMarker091.Invoke(Marker135.Get(dailyParameter));
            values[EmbeddedDataReader.ReadInt32(75252)] = StateMarker091.Invoke(InstanceHolder306.Get(dailyParameter));
            values[EmbeddedDataReader.ReadInt32(75256)] = StateMarker091.Invoke(InstanceHolder10235.Get(dailyParameter));
            values[EmbeddedDataReader.ReadInt32(75260)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75264));
            values[EmbeddedDataReader.ReadInt32(75268)] = StateMarker091.Invoke(BirchGrid.Get(dailyParameter));
            values[EmbeddedDataReader.ReadInt32(75272)] = StateMarker091.Invoke(SingletonHolder0396.Get(dailyParameter));
            values[EmbeddedDataReader.ReadInt32(75276)] = StateMarker091.Invoke(IronTablet.Get(dailyParameter));
            values[EmbeddedDataReader.ReadInt32(75280)] = StateMarker091.Invoke(SingletonHolder06411.Get(dailyParameter));
            values[EmbeddedDataReader.ReadInt32(75284)] = StateMarker091.Invoke(InstanceHolder09419.Get(dailyParameter));
            values[EmbeddedDataReader.ReadInt32(75288)] = StateMarker091.Invoke(InstanceHolder0066.Get(dailyParameter));
            // A run of fifteen fixed stored values, broken further on only by one field taken
            // directly from the day's data.
            values[EmbeddedDataReader.ReadInt32(75292)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75296));
            values[EmbeddedDataReader.ReadInt32(75300)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75304));
            values[EmbeddedDataReader.ReadInt32(75308)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75312));
            values[EmbeddedDataReader.ReadInt32(75316)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75320));
            values[EmbeddedDataReader.ReadInt32(75324)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75328));
            values[EmbeddedDataReader.ReadInt32(75332)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75336));
            values[EmbeddedDataReader.ReadInt32(75340)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75344));
            values[EmbeddedDataReader.ReadInt32(75348)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75352));
            values[EmbeddedDataReader.ReadInt32(75356)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75360));
            values[EmbeddedDataReader.ReadInt32(75364)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75368));
            values[EmbeddedDataReader.ReadInt32(75372)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75376));
            values[EmbeddedDataReader.ReadInt32(75380)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75384));
            values[EmbeddedDataReader.ReadInt32(75388)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75392));
            values[EmbeddedDataReader.ReadInt32(75396)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75400));
            values[EmbeddedDataReader.ReadInt32(75404)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75408));
            // The only slot filled straight from dayData rather than from its derived daily
            // parameters.
            values[EmbeddedDataReader.ReadInt32(75412)] = StateMarker091.Invoke(Holder1304.Get(dayData));
            values[EmbeddedDataReader.ReadInt32(75416)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75420));
            values[EmbeddedDataReader.ReadInt32(75424)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75428));
            values[EmbeddedDataReader.ReadInt32(75432)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75436));
            values[EmbeddedDataReader.ReadInt32(75440)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75444));
            values[EmbeddedDataReader.ReadInt32(75448)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75452));
            values[EmbeddedDataReader.ReadInt32(75456)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75460));
            // The same 0-or-1 comparison as the first slot, this time on a boolean read from an
            // object inside workData. It is not cast to short, so it is stored as an int.
            values[EmbeddedDataReader.ReadInt32(75464)] = StateMarker091.Invoke((InstanceHolder03014.Get(Sentinel085.Get(workData)) ? 1 : 0) == EmbeddedDataReader.ReadInt32(75468) ? 1 : 0);
            values[EmbeddedDataReader.ReadInt32(75472)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75476));
            values[EmbeddedDataReader.ReadInt32(75480)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75484));
            values[EmbeddedDataReader.ReadInt32(75488)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75492));
            values[EmbeddedDataReader.ReadInt32(75496)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75500));
            values[EmbeddedDataReader.ReadInt32(75504)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75508));
            values[EmbeddedDataReader.ReadInt32(75512)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75516));
            // SingletonSlot062 is read from the daily parameters a second time here, so the same
            // getter feeds two separate slots.
            values[EmbeddedDataReader.ReadInt32(75520)] = StateMarker091.Invoke(SingletonSlot062.Get(dailyParameter));
            // This slot and the following ones take their fields from the month-level parameters,
            // so they are the same on every day's row for this employee.
            values[EmbeddedDataReader.ReadInt32(75524)] = StateMarker091.Invoke(StaticHolder1413.Get(monthlyParameter));
            values[EmbeddedDataReader.ReadInt32(75528)] = StateMarker091.Invoke(MonthlyValueGetterTwo.Get(monthlyParameter));
            values[EmbeddedDataReader.ReadInt32(75532)] = StateMarker091.Invoke(InstanceHolder0206.Get(monthlyParameter));
            values[EmbeddedDataReader.ReadInt32(75536)] = StateMarker091.Invoke(InstanceHolder35.Get(monthlyParameter));
            values[EmbeddedDataReader.ReadInt32(75540)] = StateMarker091.Invoke(StateMarker129.Get(monthlyParameter));
            values[EmbeddedDataReader.ReadInt32(75544)] = StateMarker091.Invoke(SingletonHolderTwentyFive.Get(monthlyParameter));
            values[EmbeddedDataReader.ReadInt32(75548)] = StateMarker091.Invoke(InstanceHolder1497.Get(monthlyParameter));
            values[EmbeddedDataReader.ReadInt32(75552)] = StateMarker091.Invoke(SingletonHolder08118.Get(monthlyParameter));
            values[EmbeddedDataReader.ReadInt32(75556)] = StateMarker091.Invoke(Sentinel0634.Get(monthlyParameter));
            values[EmbeddedDataReader.ReadInt32(75560)] = StateMarker091.Invoke(SingletonHolder11125.Get(monthlyParameter));
            values[EmbeddedDataReader.ReadInt32(75564)] = StateMarker091.Invoke(Sentinel0318.Get(monthlyParameter));
            values[EmbeddedDataReader.ReadInt32(75568)] = StateMarker091.Invoke(StateMarker033.Get(monthlyParameter));
            values[EmbeddedDataReader.ReadInt32(75572)] = StateMarker091.Invoke(ListingPhoto.Get(monthlyParameter));
            values[EmbeddedDataReader.ReadInt32(75576)] = StateMarker091.Invoke(SharedHolder124.Get(monthlyParameter));
            values[EmbeddedDataReader.ReadInt32(75580)] = StateMarker091.Invoke(InstanceHolder05318.Get(monthlyParameter));
            values[EmbeddedDataReader.ReadInt32(75584)] = StateMarker091.Invoke(SharedHolder24.Get(monthlyParameter));
            values[EmbeddedDataReader.ReadInt32(75588)] = StateMarker091.Invoke(Sentinel0176.Get(monthlyParameter));
            values[EmbeddedDataReader.ReadInt32(75592)] = StateMarker091.Invoke(SingletonHolder1386.Get(monthlyParameter));
            // A last daily-parameter field, placed after the monthly block.
            values[EmbeddedDataReader.ReadInt32(75596)] = StateMarker091.Invoke(SlotHolder133.Get(dailyParameter));
            values[EmbeddedDataReader.ReadInt32(75600)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75604));
            values[EmbeddedDataReader.ReadInt32(75608)] = StateMarker091.Invoke(EmbeddedDataReader.ReadInt32(75612));
            // Read from the whole work data and not from any single day.
            values[EmbeddedDataReader.ReadInt32(75616)] = StateMarker091.Invoke(SingletonHolder07221.Get(workData));
            // target refers to the same array as values, so the write through it below also shows
            // up in the array passed to the final call.
            object[] target = values;
            // The date goes into a slot whose index is also read from data, kept separate from the
            // other slot indexes.
            int lastIndex = EmbeddedDataReader.ReadInt32(75620);
            // The day's date is taken from dayData as a PersianDateTime.
            MD.PersianDateTime.PersianDateTime dayDate = PersianDateConverter.Get(dayData);
            // dayDate is passed by reference to Sentinel0813.Invoke. Only the local copy taken
            // above is exposed to that call, and its result is stored in the slot.
            target[lastIndex] = StateMarker091.Invoke(Sentinel0813.Invoke(ref dayDate));
            // Any exception from building the values or from this call reaches the caller
            // unhandled, because the method catches nothing.
            return InstanceHolder452.Invoke(format, values);
        }
    }
}
