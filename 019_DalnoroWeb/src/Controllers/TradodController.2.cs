using Autofac;
using Dalnoro.Report;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Transactions;
using System.Web;
using System.Web.Mvc;
using ZetaLongPaths;

namespace Dalnoro.Web.Controllers
{
    public partial class TradodController : BaseController
    {
        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new int[] { (int)AccessControlEnumeration.RendimanEmzayiRooz }, NeedAjaxWrittenPermission = true)]
        [AjaxOnly]
        public async Task<ActionResult> SpecificDay(TradodInSpecificDayViewModel model)
        {
            try
            {
                if (this.ValidateModelState())
                {
                    return GetErrorResult();
                }

                var startDay = CachedParams.GetParamFile().Start_Day;
                var resultDateDto = DalnoroDateAndTimeMethods.FindDaysOfMonth(model.Month, model.Year, startDay);

                // Any month whose last day is still ahead of now is rejected, so a month that has
                // not fully ended cannot be filled in.
                if (resultDateDto.EndDateOfMonth > PersianDateTime.Now)
                {
                    return GetErrorResult(ErrorId.NotAllowEnterDataForFutureDate.ToInt());
                }

                var dtWorkShift = await FindVaziatDabt();
                var dtTablePerson = await Get_table_person();
                var dsPersonInformation = await get_tblPerson_list();

                var resultList = new List<JObject>();
                var existPersonInMovement = new List<string>();

                var vaziatDabtJoz = new List<int>
                {
                VaziatDabt.FromBoolean(true),
                VaziatDabt.MorakhasTarahi
                };

                for (int i = 0; i < dtWorkShift.Rows.Count; i++)
                {
                    GetCountOfShefti(dtWorkShift.Rows[i][15].ToString(), out int time1, out int time2);

                    var vaziatDabt = int.Parse(dtWorkShift.Rows[i][3].ToString());

                    // KarkardKamel is a controller field, not a local. It is reset for every
                    // work-shift row so a value set while building one person's rows does not
                    // carry over to the next.
                    KarkardKamel = false;
                    if (model.KarkardCompleteOnly)
                    {
                        // When only complete work time is asked for, anyone with no accepted
                        // record for this year and month is skipped entirely. The personnel code
                        // in column 15 is the lookup key.
                        var karkardMojAsli = new MovementsOperations().hasAccept(Convert.ToInt32(dtWorkShift.Rows[i][15]), model.Year, model.Month).FirstOrDefault() is object;

                        if (!karkardMojAsli)
                        {
                            continue;
                        }
                    }



                    // This first pass adds one entry per work-shift row with empty times, zero
                    // counts and no kasrkar. Movement data is layered on afterwards by the passes
                    // below.
                    resultList.AddRange(UpdateWorkShift(
                        workShiftBaseId: dtWorkShift.Rows[i][1].ToString(),
                        personnelSystemCode: dtWorkShift.Rows[i][15].ToString(),
                        ctrl_MedtRadif: dtWorkShift.Rows[i][14].ToString(),
                        date: model.Date,
                        kasrkar: "",
                        vaziatDabt: VaziatDabt.FromBoolean(dtWorkShift.Rows[i][4].ToObject<bool>(), dtWorkShift.Rows[i][5].ToString(),
                                            dtWorkShift.Rows[i][13].ToObject<bool>(), dtWorkShift.Rows[i][12].ToObject<bool>(), dtWorkShift.Rows[i][14].ToInt() > 10),
                        mojavez: dtWorkShift.Rows[i][13].ToObject<bool>(),
                        gheyebat: dtWorkShift.Rows[i][12].ToObject<bool>(),
                        mamoriat: "",
                        time1: "",
                        time2: "",
                        s1: "",
                        s2: "",
                        factorShod: dtWorkShift.Rows[i][9].ToObject<bool>(),
                        shiftWork: dtWorkShift.Rows[i][30].ToObject<bool>(),
                        fishWorkTime1: "",
                        fishWorkTime2: "",
                        time1Other: "",
                        time2Other: "",
                        daylyCount: " 0",
                        nightlyCount: " 0",
                        checkShefti: dtWorkShift.Rows[i][39].ToObject<int>(),
                        holyday1: dtWorkShift.Rows[i][44].ToObject<bool>(),
                        holyday2: dtWorkShift.Rows[i][45].ToObject<bool>(),
                        personGroup: dtWorkShift.Rows[i][10].ToObject<int>(),
                        personStatus: dtWorkShift.Rows[i][33].ToString(),
                        controlMorkhasiLeleKari: dtWorkShift.Rows[i][62].ToObject<bool>(),
                        controlMorkhasiHajj: dtWorkShift.Rows[i][63].ToObject<bool>(),
                        noBonByFile: dtWorkShift.Rows[i][66].ToObject<bool>(),
                        estelajVaghex: dtWorkShift.Rows[i][64].ToObject<bool>(),
                        nahvehHesabKarkardRooz: dtWorkShift.Rows[i][67].ToObject<int>(),
                        savabegh: dtWorkShift.Rows[i][70].ToObject<bool>(),
                        factorKasr: Convert.ToInt32(dtWorkShift.Rows[i][4]),
                        ts_Code: dtWorkShift.Rows[i]["ts_Code"].ToInt(),
                        controlTasvieh: dtWorkShift.Rows[i]["controlTasvieh"].ToObject<bool>(),
                        statusFile: dtWorkShift.Rows[i]["statusFile"].ToInt(),
                        fromTime: null,
                        dtTablePerson: dtTablePerson,
                        dsPersonInformation: dsPersonInformation
                        ));
                }

                var karkardParameter = await FindKarKarParameter_main();
                PersianDateTime meladiDate;
                // Parameter values 4 and 5 use the converter's default form. Every other value
                // passes "/" as the separator, so the date handed to FindMovement depends on this
                // setting.
                if (karkardParameter == 4 || karkardParameter == 5)
                    meladiDate = PersianToGregorian.GetGregorianFromSolar(model.Date);
                else
                    meladiDate = PersianToGregorian.GetGregorianFromSolar(model.Date, "/");

                var dtTableMovement = await FindMovement(meladiDate.GetGregorianDateFormat(), model.Time);

                for (int j = 0; j < dtTableMovement.Rows.Count; j++)
                {

                    bool go = false;
                    // Movements dated within two days of now can always be edited. Older ones are
                    // only included when the user may edit old movements.
                    if (dtTableMovement.Rows[j]["Date"].ToObject<PersianDateTime>().DiffInDays(PersianDateTime.Now) <= 2)
                    {
                        go = true;
                    }
                    else if (StaticAssets.HasAccessEditOldMovement())
                    {
                        go = true;
                    }

                    if (!go)
                    {
                        continue;
                    }

                    var kasrkari = Convert.ToDouble(dtTableMovement.Rows[j]["kasrkar"]);

                    // A movement is taken when manual shift entry is switched on, when it is not
                    // shift work, or when it carries a positive kasrkar. Shift-work rows with zero
                    // kasrkar are left to the work-shift pass.
                    if (CachedParams.GetParamFile().shiftWorkManualEnter ||
                        dtTableMovement.Rows[j]["shiftWork"].ToObject<bool>() == false || kasrkari > 0)
                    {
                        // The key is the personnel code followed directly by the Date text, e.g.
                        // code 25 and date text "X" give "25X". The check in the monthly loop
                        // builds its key from the code and the integer date. It only matches when
                        // Date is stored in that same digit form.
                        existPersonInMovement.Add(dtTableMovement.Rows[j]["PersonnelSystemCode"].ToInt() +
                                                  dtTableMovement.Rows[j]["Date"].ToObject<string>());

                        // Links the movement to the work-shift entry with the same ts_Code. "-1"
                        // is used when no such entry was built.
                        var workShiftBaseId = resultList.FirstOrDefault(x => x["ts_Code"].ToInt() == dtTableMovement.Rows[j]["ts_Code"].ToInt())?["idWskl"].ToString() ?? "-1";

                        // Only the third pass can turn an entry into Nakheyr. Here the state is
                        // Nakheyr for the statuses in vaziatDabtJoz and Karkard otherwise.
                        resultList.AddRange(UpdateWorkShift(
                            workShiftBaseId: workShiftBaseId,
                            personnelSystemCode: dtTableMovement.Rows[j]["PersonnelSystemCode"].ToString(),
                            ctrl_MedtRadif: "0",
                            date: model.Date,
                            kasrkar: dtTableMovement.Rows[j]["kasrkar"].ToString(),
                            vaziatDabt: vaziatDabtJoz.Contains(dtTableMovement.Rows[j]["PersonStatus"].ToObject<int>()) ? VaziatDabt.Nakheyr : VaziatDabt.Karkard,
                            mojavez: dtTableMovement.Rows[j]["mojavez"].ToObject<bool>(),
                            gheyebat: dtTableMovement.Rows[j]["gheyebat"].ToObject<bool>(),
                            mamoriat: "0",
                            time1: dtTableMovement.Rows[j]["time1"].ToString(),
                            time2: dtTableMovement.Rows[j]["time2"].ToString(),
                            s1: dtTableMovement.Rows[j]["s1"].ToString(),
                            s2: dtTableMovement.Rows[j]["s2"].ToString(),
                            factorShod: dtTableMovement.Rows[j]["factorShod"].ToObject<bool>(),
                            shiftWork: dtTableMovement.Rows[j]["shiftWork"].ToObject<bool>(),
                            fishWorkTime1: dtTableMovement.Rows[j]["fishWorkTime1"].ToString(),
                            fishWorkTime2: dtTableMovement.Rows[j]["fishWorkTime2"].ToString(),
                            time1Other: dtTableMovement.Rows[j]["time1Other"].ToString(),
                            time2Other: dtTableMovement.Rows[j]["time2Other"].ToString(),
                            daylyCount: "0",
                            nightlyCount: " 0",
                            checkShefti: dtTableMovement.Rows[j]["checkShefti"].ToInt(),
                            holyday1: dtTableMovement.Rows[j]["holyday1"].ToObject<bool>(),
                            holyday2: dtTableMovement.Rows[j]["holyday2"].ToObject<bool>(),
                            personGroup: dtTableMovement.Rows[j]["NoePerson"].ToObject<int>(),
                            personStatus: dtTableMovement.Rows[j]["PersonStatus"].ToString(),
                            controlMorkhasiLeleKari: dtTableMovement.Rows[j]["controlMorkhasiLeleKari"].ToObject<bool>(),
                            controlMorkhasiHajj: dtTableMovement.Rows[j]["controlMorkhasiHajj"].ToObject<bool>(),
                            noBonByFile: dtTableMovement.Rows[j]["noBonByFile"].ToObject<bool>(),
                            estelajVaghex: dtTableMovement.Rows[j]["estelajVaghex"].ToObject<bool>(),
                            nahvehHesabKarkardRooz: dtTableMovement.Rows[j]["nahvehHesabKarkardRooz"].ToObject<int>(),
                            savabegh: "true" == dtTableMovement.Rows[j]["savabegh"].ToString().ToLower(),
                            factorKasr: Convert.ToInt32(dtTableMovement.Rows[j]["factorKasr"].ToString()),
                            ts_Code: dtTableMovement.Rows[j]["ts_Code"].ToInt(),
                            controlTasvieh: dtTableMovement.Rows[j]["controlTasvieh"].ToObject<bool>(),
                            statusFile: dtTableMovement.Rows[j]["statusFile"].ToInt(0),
                            fromTime: dtTableMovement.Rows[j]["FromTime"].ToObject<string>(),
                            dtTablePerson: dtTablePerson,
                            dsPersonInformation: dsPersonInformation
                            ));
                    }
                }

                // These are the parameters stored for the requested month. The Start_Day used at
                // line 56 comes from the current parameter file, and the two can differ.
                var parameters = CachedParams.GetParamFile(model.Year, model.Month);
                var firstPersianDateOfMonth = new PersianDateTime(model.Year, model.Month, parameters.Start_Day);
                var lastPersianDateOfMonth = CachedParams.GetEndDateOfMonth(firstPersianDateOfMonth);

                // The last date of the month is compared field by field. When it falls after today
                // it is moved back to yesterday, so the day loop never reaches today or a later
                // day.
                if (lastPersianDateOfMonth.Year >= PersianDateTime.Now.Year && lastPersianDateOfMonth.Month >= PersianDateTime.Now.Month && lastPersianDateOfMonth.Day > PersianDateTime.Now.Day)
                {
                    lastPersianDateOfMonth = PersianDateTime.Now.AddDays(-1);
                }
                // Walks every day from the month's start day up to the last day, inclusive. If the
                // start already lies after the clamped end, the loop does not run.
                for (var currentPersianDate = firstPersianDateOfMonth; currentPersianDate <= lastPersianDateOfMonth; currentPersianDate = currentPersianDate.AddDays(1))
                {
                    foreach (DataRow drow in dtTablePerson.Rows)
                    {
                        // Only person rows marked "use" get their holiday flag and daily, nightly
                        // and person-type counts reset for the current day.
                        if (drow["use"].ToObject<bool>())
                        {
                            var isHoly = false;
                            try
                            {
                                PostManagement.Person_Day(CachedParams.GetParamFile().Start_Day,
                                    currentPersianDate,
                                    out int DayName, out int tyear, out int tmonth, out int year_new, out int month_new, out int day_new);

                                // Day 7, a holiday from the Sh holiday table when that option is
                                // on, and an RMG holiday all leave isHoly false. Only other days
                                // are checked with GetHolyday.
                                if (DayName == 7
                                    || (CachedParams.GetParamFile().Enable_Holi_By_Sh_Holiday && BankMethods.isHolyDay(currentPersianDate.ToDouble()))
                                    || PostOperations.TatilRMGForDareHistTblHolidayRMG(year_new, month_new, day_new))
                                {
                                    isHoly = false;
                                }
                                else
                                {
                                    // A year_new of 0 means no shifted date came back. The lookup
                                    // then falls back to tyear and tmonth with the calendar day of
                                    // the current date.
                                    if (year_new != 0)
                                    {
                                        isHoly = PostOperations.GetHolyday(year_new, month_new, day_new);
                                    }
                                    else
                                    {
                                        isHoly = PostOperations.GetHolyday(tyear, tmonth, currentPersianDate.Day);
                                    }
                                }

                            }
                            catch (Exception ex)
                            {

                            }

                            drow["holyday"] = isHoly;
                            drow["PDaily"] = "0";
                            drow["PNightly"] = "0";
                            drow["PPersonType"] = "0";
                        }
                    }

                    // The movement table is fetched again for each day. It always covers the whole
                    // month from Start_Day to EndDay, not just the current day.
                    dtTableMovement = FindMovement2(new PersianDateTime(model.Year, model.Month, parameters.Start_Day).GetGregorianDateFormat(),
                                                    new PersianDateTime(model.Year, model.Month, parameters.EndDay).GetGregorianDateFormat(), model.Time);

                    for (int j = 0; j < dtTableMovement.Rows.Count; j++)
                    {
                        // Skips people whose movement for this date was already added in the
                        // single-day pass above.
                        if (existPersonInMovement.Any(x => x == $"{dtTableMovement.Rows[j]["PersonnelSystemCode"].ToInt()}{currentPersianDate.ToDouble().ToInt()}"))
                        {
                            continue;
                        }

                        // Picks the person row that is in force on this date. The date is compared
                        // as text, so ztartim, zpayan and the validity columns must share the same
                        // fixed-width digit form. Missing validity dates fall back to the literals
                        // shown.
                        DataRow dr = dtTablePerson.Select("pkpersonnelcode = '" + dtTableMovement.Rows[j]["PersonnelSystemCode"] + "' " +
                            "and ztartim <= '" + currentPersianDate.ToDouble().ToInt() + "' " +
                            "and zpayan >= '" + currentPersianDate.ToDouble().ToInt() + "' " +
                            "and isnull(inDateValid,'1') <= '" + currentPersianDate.ToDouble().ToInt() + "' " +
                            "and isnull(outDateValid,'1399/01/01') >= '" + currentPersianDate.ToDouble().ToInt() + "'").FirstOrDefault();

                        // People with no row in force on this date produce nothing for it.
                        if (dr == null) { continue; }

                        string per_stat = dr["Type"].ToString();
                        string gharardadStatus = dr["Gharardad_status"].ToString();
                        var noemaliat_code = dr["noemaliat_code"].ToInt();

                        // Three cases are kept. Type 1 is kept. Type 2 is kept when its contract
                        // status is 0 and its noemaliat_code is between 1 and 4. Type 2 is also
                        // kept while the date is before its end-of-employment date.
                        if (!(per_stat == "1" || (per_stat == "2" && gharardadStatus == "0" && noemaliat_code >= 1 && noemaliat_code <= 4) || (per_stat == "2" && currentPersianDate < Convert.ToDateTime(dr["EndEmploymentDate"].ToPersianDatePure()))))
                        {
                            continue;
                        }

                        var go = false;
                        if (dtTableMovement.Rows[j]["Date"].ToObject<PersianDateTime>().DiffInDays(PersianDateTime.Now) <= 2)
                        {
                            go = true;
                        }
                        else if (StaticAssets.HasAccessEditOldMovement())
                        {
                            go = true;
                        }

                        if (!go)
                        {
                            continue;
                        }

                        // An earlier entry must exist whose JSON text contains "hCtrlKasrCopy" and
                        // the personnel code as a substring. The first such entry supplies the
                        // work-shift id. With no entry, this movement is skipped for the day.
                        var karkardFromMovements = resultList.FirstOrDefault(x => x.ToString().Contains("hCtrlKasrCopy") && x.ToString().Contains(dtTableMovement.Rows[j]["PersonnelSystemCode"].ToString()));

                        if (karkardFromMovements == null)
                        {
                            continue;
                        }

                        // Statuses in vaziatDabtJoz are dropped here. Inside this block the
                        // vaziatDabt argument below therefore always comes out as Karkard.
                        if (!vaziatDabtJoz.Contains(dtTableMovement.Rows[j]["PersonStatus"].ToInt()))
                        {
                            if (CachedParams.GetParamFile().shiftWorkManualEnter ||
                                dtTableMovement.Rows[j]["shiftWork"].ToObject<bool>() == false || Convert.ToDouble(dtTableMovement.Rows[j]["kasrkar"].ToString()) > 0)
                            {

                                resultList.AddRange(UpdateWorkShift(
                                        workShiftBaseId: karkardFromMovements["domCtrlfhalAccept"].ToString(),
                                        personnelSystemCode: dtTableMovement.Rows[j]["PersonnelSystemCode"].ToString(),
                                        ctrl_MedtRadif: "0",
                                        date: currentPersianDate.ToDouble().ToInt().ToString(),
                                        kasrkar: dtTableMovement.Rows[j]["kasrkar"].ToString(),
                                        vaziatDabt: vaziatDabtJoz.Contains(dtTableMovement.Rows[j]["PersonStatus"].ToObject<int>()) ? VaziatDabt.Nakheyr : VaziatDabt.Karkard,
                                        mojavez: dtTableMovement.Rows[j]["mojavez"].ToObject<bool>(),
                                        gheyebat: dtTableMovement.Rows[j]["gheyebat"].ToObject<bool>(),
                                        mamoriat: "0",
                                        time1: dtTableMovement.Rows[j]["time1"].ToString(),
                                        time2: dtTableMovement.Rows[j]["time2"].ToString(),
                                        s1: dtTableMovement.Rows[j]["s1"].ToString(),
                                        s2: dtTableMovement.Rows[j]["s2"].ToString(),
                                        factorShod: dtTableMovement.Rows[j]["factorShod"].ToObject<bool>(),
                                        shiftWork: dtTableMovement.Rows[j]["shiftWork"].ToObject<bool>(),
                                        fishWorkTime1: dtTableMovement.Rows[j]["fishWorkTime1"].ToString(),
                                        fishWorkTime2: dtTableMovement.Rows[j]["fishWorkTime2"].ToString(),
                                        time1Other: dtTableMovement.Rows[j]["time1Other"].ToString(),
                                        time2Other: dtTableMovement.Rows[j]["time2Other"].ToString(),
                                        daylyCount: "0",
                                        nightlyCount: " 0",
                                        checkShefti: dtTableMovement.Rows[j]["checkShefti"].ToInt(),
                                        holyday1: dtTableMovement.Rows[j]["holyday1"].ToObject<bool>(),
                                        holyday2: dtTableMovement.Rows[j]["holyday2"].ToObject<bool>(),
                                        personGroup: dtTableMovement.Rows[j]["NoePerson"].ToObject<int>(),
                                        personStatus: dtTableMovement.Rows[j]["PersonStatus"].ToString(),
                                        controlMorkhasiLeleKari: dtTableMovement.Rows[j]["controlMorkhasiLeleKari"].ToObject<bool>(),
                                        controlMorkhasiHajj: dtTableMovement.Rows[j]["controlMorkhasiHajj"].ToObject<bool>(),
                                        noBonByFile: dtTableMovement.Rows[j]["noBonByFile"].ToObject<bool>(),
                                        estelajVaghex: dtTableMovement.Rows[j]["estelajVaghex"].ToObject<bool>(),
                                        nahvehHesabKarkardRooz: dtTableMovement.Rows[j]["nahvehHesabKarkardRooz"].ToObject<int>(),
                                        savabegh: "true" == dtTableMovement.Rows[j]["savabegh"].ToString().ToLower(),
                                        factorKasr: Convert.ToInt32(dtTableMovement.Rows[j]["factorKasr"].ToString()),
                                        ts_Code: dtTableMovement.Rows[j]["ts_Code"].ToInt(),
                                        controlTasvieh: dtTableMovement.Rows[j]["controlTasvieh"].ToObject<bool>(),
                                        statusFile: dtTableMovement.Rows[j]["statusFile"].ToInt(0),
                                        fromTime: dtTableMovement.Rows[j]["FromTime"].ToObject<string>(),
                                        dtTablePerson: dtTablePerson,
                                        dsPersonInformation: dsPersonInformation
                                    ));
                            }
                        }
                    }
                }

                return GetSuccessResult(new
                {
                    data = resultList
                });
            }
            catch (Exception ex)
            {
                // Rethrows the same exception so the caller sees the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Serves one page of the day's records for the main grid. The values are the grid's
        /// columns in a fixed order, so the array positions must match the grid definition.
        /// </summary>
        [HttpPost]
        [AuthorizeUser(Permissions = new int[] { (int)AccessControlEnumeration.RendimanEmzayiRooz })]
        [AjaxOnly]
        public async Task<JsonResult> GetSpecificDayData(string id, int page = 1, string searchCriteria = "", string sortingCriteria = "", bool? pre = null, bool? next = null)
        {
            var data = await FindTradodDataItems(id);

            // Holidays are matched against the row's Date text as it is stored.
            var holidays = GetHolydays();

            return this.GetViewDataResult(data.Tables[0].AsEnumerable(), rows => new
            {
                countRow = rows.Count(),
                rows,
                paging = GetPagingInfo(rows, page, searchCriteria, sortingCriteria, pre ?? false, next ?? false).ToList()
            }, query =>
            {
                // With no sort chosen, rows whose Nobat is false come first. The key is 1 for them
                // and 0 for Nobat rows, and the order is descending.
                if (sortingCriteria.IsNullOrEmpty())
                {
                    query = query.OrderByDescending(r => r.Bool("Nobat") ? 0 : 1);
                }

                // The first column shows ctrl_MedtRadif when it has a value. Otherwise it shows
                // the exclamation glyph on holidays, and an empty string on other days.
                return query.Select(row => new[]
                {
                (
                    row.IfNotEmptyString("ctrl_MedtRadif") ??
                    (holidays.Contains(row["Date"].ToString()) ? GlyphIcons.CircleExclamationMark : "")
                ),
                row.IfNotEmptyString("IdWskl"),
                row.IfNotEmptyString("ts_Code"),
                row.IfNotEmptyString("RelatedAppointmentScheduling"),
                row.IfNotEmptyString("TicketRowNumber"),
                row.IfNotEmptyString("Personnel_sys"),
                row.IfNotEmptyString("Date"),
                "",
                row.IfNotEmptyString("First_Name"),
                row.IfNotEmptyString("Last_Name"),
                row.IfNotEmptyString("DailyCount"),
                row.IfNotEmptyString("NightlyCount"),
                row.Bool("mamuriat")?NumberFormat.ToDecimal(row.IfNotEmptyString("kasrkar"),true):0,
                NumberFormat.ToDecimal(row.IfNotEmptyString("Kasrkarhaz"),true),
                row.IfNotEmptyString("t1"),
                row.IfNotEmptyString("t2"),
                row.IfNotEmptyString("s1"),
                row.IfNotEmptyString("s2"),
                "",
                row.IfNotEmptyString("statusItem"),
                row["holyday1"].ToBool()?"X":"",
                row["holyday2"].ToBool()?"X":"",
                row.IfNotEmptyString("FileWorkingTime"),
                row.IfNotEmptyString("shiftWorkTime"),
                row.Bool("shiftWork")?"X":"",
                row.Bool("mojavez")?"X":"",
                row.Bool("gheyebat")?"X":"",
                row.Bool("mamuriat")?"X":"",
                "",
                row.Bool("moghrarKarkard")?"X":"",
                row.IfNotEmptyString("NoePerson"),
                row["shefti"].ToBool()?"X":"",
                row.IfNotEmptyString("logitc"),
                row.IfNotEmptyString("IPAddress"),
                row.IfNotEmptyString("postTime"),
                row.IfNotEmptyString("PersonStatus"),
                row.IfNotEmptyString("LoginTime"),
                row.IfNotEmptyString("SortOrder"),
                row.IfNotEmptyString("VaziatErrorCode"),
                row.IfNotEmptyString("idWskl"),
                row.IfNotEmptyString("VaziatLog"),
                row.IfNotEmptyString("Nobat"),
                row.IfNotEmptyString("ExthrPrsnnl"),
                row.IfNotEmptyString("CutMonthGroup_Type"),
                row.IfNotEmptyString("checkShefti"),
                row.IfNotEmptyString("AppointmentReportingTicketsCountList")
                }.ToList());
            });
        }


        /// <summary>
        /// A smaller variant of the day grid with its own column order. It takes no pre or next
        /// flags, so paging runs on the page number only.
        /// </summary>
        [HttpPost]
        [AuthorizeUser(Permissions = new int[] { (int)AccessControlEnumeration.RendimanEmzayiRooz })]
        public async Task<JsonResult> SpecificDayGridViewData(string date, int page, string searchCriteria, string sortingCriteria)
        {
            var data = await FindTradodDataItems(date);

            return this.GetViewDataResult(data.Tables[0].AsEnumerable(), rows => new
            {
                countRow = rows.Count(),
                rows,
                paging = GetPagingInfo(rows, page, searchCriteria, sortingCriteria).ToList()
            }, query =>
            {
                if (sortingCriteria.IsNullOrEmpty())
                {
                    query = query.OrderByDescending(r => r.Bool("Nobat") ? 0 : 1);
                }

                return query.Select(row => new[]
                {
                    row.IfNotEmptyString("IdWskl"),
                    row.IfNotEmptyString("Date"),
                    row.IfNotEmptyString("Personnel_sys"),
                    row.IfNotEmptyString("Last_Name"),
                    row.IfNotEmptyString("kasrkarhaz"),
                    row.IfNotEmptyString("t1"),
                    row.IfNotEmptyString("t2"),
                    row.IfNotEmptyString("Precence"),
                    row.Bool("shiftWork")?"X":"",
                    "",
                    row.Bool("mojavez")?"X":"",
                    row.Bool("gheyebat")?"X":"",
                    row.Bool("mamuriat")?"X":"",
                    row.Bool("factorshod")?"X":"",
                    row.Bool("controlTasvieh")?"X":"",
                    row.IfNotEmptyString("FileWorkingTime"),
                    row.IfNotEmptyString("NoePerson"),
                    row.Bool("shefti")?"X":"",
                    row.IfNotEmptyString("fileCode"),
                    row.IfNotEmptyString("logitc"),
                    row.IfNotEmptyString("IPAddress"),
                    row.IfNotEmptyString("postTime"),
                    row.IfNotEmptyString("PersonStatus"),
                    row.IfNotEmptyString("LoginTime"),
                    row.IfNotEmptyString("VaziatErrorCode"),
                    row.IfNotEmptyString("idWskl"),
                    row.IfNotEmptyString("VaziatLog"),
                    row.IfNotEmptyString("Nobat"),
                    row.IfNotEmptyString("CutMonthGroup_Type"),
                    row.IfNotEmptyString("AppointmentReportingTicketsCountList")
                }.ToList());
            });
        }

        /// <summary>
        /// Builds the filters for the troubleshooting report. The kasrkar-zero condition is always
        /// present with no lower bound, and the other two are added on top of it.
        /// </summary>
        private static List<DtoCalculationDailyTrubleshootingCondition> BuildTroubleshootingConditions(bool incompleteMovement, string kasrkarMin)
        {
            var conditions = new List<DtoCalculationDailyTrubleshootingCondition>
            {
                new DtoCalculationDailyTrubleshootingCondition
                {
                    Field= DailyTrubleshootingFieldEnumeration.IfReturnedKasrkarZero,
                    BoolValue= true,
                    IntergerMinValue= int.MinValue,
                    IntergerMaxValue= null
                }
            };

            if (incompleteMovement)
            {
                conditions.Add(new DtoCalculationDailyTrubleshootingCondition
                {
                    Field = DailyTrubleshootingFieldEnumeration.IncompleteMovement,
                    BoolValue = true,
                    IntergerMinValue = int.MinValue,
                    IntergerMaxValue = null
                });
            }

            // The minimum is a duration string. Its digits are converted to English numerals, then
            // to an integer used as the lower bound. An empty string adds no bound.
            if (kasrkarMin.IsNotNullOrEmpty())
            {
                conditions.Add(new DtoCalculationDailyTrubleshootingCondition
                {
                    Field = DailyTrubleshootingFieldEnumeration.IfReturnedKasrkarZero,
                    BoolValue = true,
                    IntergerMinValue = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt((kasrkarMin.ToEnglishNumber())),
                    IntergerMaxValue = null
                });
            }

            return conditions;
        }
        /// <summary>
        /// Returns the first and last dates of the month to report on. A year or month of zero or
        /// less defaults to the current year and the previous month.
        /// </summary>
        private static PersianDateTime[] GetMonthBoundaryDates(int year, int month)
        {
            var currentDate = PersianDateTime.Now;

            if (year <= 0)
                year = currentDate.Year;
            if (month <= 0)
                month = currentDate.Month - 1;

            var flagFile = CachedParams.GetParamFile(year, month);

            // When months start on day 1, the period is shifted back one month. It wraps from
            // month 1 to month 12 of the previous year, e.g. year 1402 month 1 becomes 1401 month
            // 12.
            if (flagFile.Start_Day == 1)
            {
                month -= 1;
                if (month <= 0)
                {
                    month = 12;
                    year -= 1;
                }
            }


            var persianDateTimeStart = new PersianDateTime(year, month, flagFile.Start_Day);
            var endOfMonth = CachedParams.GetEndDateOfMonth(persianDateTimeStart);
            // The field-by-field comparison uses currentDate.Day - 1. An end date from yesterday
            // onward is clamped to yesterday, so today is never inside the range.
            if (endOfMonth.Year >= currentDate.Year && endOfMonth.Month >= currentDate.Month && endOfMonth.Day > currentDate.Day - 1)
            {
                endOfMonth = currentDate.AddDays(-1);
            }

            return new[]
                {
                            persianDateTimeStart,
                            endOfMonth
                        };
        }


        /// <summary>
        /// The page loads with an empty grid. Rows are fetched afterwards through
        /// NoticeMovementsTrubleshootingGridViewData.
        /// </summary>
        [Filters.AuthorizeUser(Permissions = new[] { (int)AccessControlEnumeration.GozareshGiriNormalVaAsrSakhkat })]
        public ActionResult NoticeMovementsTrubleshooting()
        {
            var today = PersianDateTime.Now;
            // Tells the view whether text-message notices can be offered.
            ViewBag.HasSmsService = StaticAssets.HasAccessSmsService();

            // Tells the view whether e-mail notices can be offered. Only the mail server set for
            // the current year and month is checked.
            if (StaticAssets.HasEmailServer(today.Year, today.Month))
            {
                ViewBag.HasSmtpSettings = true;
            }
            else
            {
                ViewBag.HasSmtpSettings = false;
            }

            // Pre-selects the current month. Each month's value must parse as an integer, or
            // Convert.ToInt32 throws.
            var months = StaticAssets.MonthsSelectListItems.Select(i => new SelectListItem
            {
                Text = i.Text,
                Value = i.Value,
                Selected = today.Month == Convert.ToInt32(i.Value)
            }).ToList();

            var model = new NoticeMovementsTrubleshootingModel
            {
                CurrentYear = today.Year,
                Year = today.Year,
                Month = today.Month,
                MonthsSelectListItems = months,
                GridViewModel = new MdsKnockoutGridViewModel
                {
                    Rows = new List<Dictionary<object, object>>(),
                    Paging = new List<MdsGridViewPagingModel>()
                }
            };

            return View(model);
        }

        [HttpPost]
        [AuthorizeUser(Permissions = new[] { (int)AccessControlEnumeration.GozareshGiriNormalVaAsrSakhkat })]
        [AjaxOnly]
        public async Task<JsonResult> NoticeMovementsTrubleshootingGridViewData(int year,
                                                                                int month,
                                                                                bool incompleteMovement,
                                                                                string kasrkarMin,
                                                                                bool fullTimeKarkard,
                                                                                bool manulKarkard,
                                                                                bool includeToday,
                                                                                int page = 1,
                                                                                string searchCriteria = "",
                                                                                string sortingCriteria = "")
        {
            // All filtering, paging and sorting is done by BuildKnockoutGridAsync. This action
            // only passes the request values through and returns the result as JSON.
            var model = await BuildKnockoutGridAsync(
                                                                year,
                                                                month,
                                                                incompleteMovement,
                                                                kasrkarMin,
                                                                fullTimeKarkard,
                                                                manulKarkard,
                                                                includeToday,
                                                                page,
                                                                searchCriteria,
                                                                sortingCriteria
                                                                );
            return Json(model);
        }
    }
}
