/*
 * Prints two kinds of small receipts to a named Windows printer through System.Drawing.Printing:
 * meal receipts for one or more insert results, and a single error slip. A public entry method
 * takes a shared lock, stores the record being printed in an instance field and calls Print, and
 * the PrintPage handler then reads that field to lay out the page. Meal receipts can carry a
 * corner symbol and a running number, both keyed by date, area code and ClosesAreaTimeGap and kept
 * in in-memory dictionaries on the one shared instance. Both entry methods log and swallow
 * failures and return true on every path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Threading;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.SelfDto;
using MD.PersianDateTime;

namespace SelleZo.ServiceShared.SharedComponent
{
    /// <summary>
    /// Only one instance exists, created on first access through Instance, so the symbol and
    /// counter dictionaries live for the whole process and are shared by every caller.
    /// </summary>
    public class PrinterComponent
    {
        // سیمبل ها
        private readonly Dictionary<string, byte> _receiptSymbol;
        /// <summary>
        /// Last number handed out per key (date, area code, ClosesAreaTimeGap); nothing in this
        /// class removes entries from it.
        /// </summary>
        private readonly Dictionary<string, int> _receiptCounter;
        /// <summary>
        /// Symbols chosen from by index; _receiptSymbol stores indices into this list as bytes,
        /// which is enough because the list has 48 entries.
        /// </summary>
        private readonly List<string> _symbolList;
        // <summary>
        // رسید فعلی
        // </summary>
        private DtoResultOfInsertSelf _printReceipt;

        // <summary>
        // نام تحویل گیرنده
        // </summary>
        private string _fullName;
        // <summary>
        // خطا
        // </summary>
        private DtoResultOfValidationSelf _errorRecord;
        /// <summary>
        /// Set from outside and drawn centered at the top of every meal receipt.
        /// </summary>
        public string OrganizationName;
        /// <summary>
        /// Number for the receipt currently being drawn; SetReceiptCounter writes it and the page
        /// handler prints it right after.
        /// </summary>
        private int _counter;
        private PrinterComponent()
        {
            _receiptSymbol = new Dictionary<string, byte>();
            _receiptCounter = new Dictionary<string, int>();
            var symbolList = new List<string>();
            symbolList.Add("£");
            symbolList.Add("$");
            symbolList.Add("%");
            symbolList.Add("Ñ");
            symbolList.Add("!");
            symbolList.Add("Ë");
            symbolList.Add("@");
            symbolList.Add("¢");
            symbolList.Add("#");
            symbolList.Add("¥");
            symbolList.Add("§");
            symbolList.Add(";)");
            symbolList.Add("¬");
            symbolList.Add("Ø");
            symbolList.Add("*");
            symbolList.Add("¶");
            symbolList.Add("¼");
            symbolList.Add("¿");
            symbolList.Add("Â");
            symbolList.Add("Ç");
            symbolList.Add("Æ");
            symbolList.Add("¤");
            symbolList.Add("Ï");
            symbolList.Add("÷");
            symbolList.Add("&");
            symbolList.Add("Õ");
            symbolList.Add("±");
            symbolList.Add("Ü");
            symbolList.Add("Ý");
            symbolList.Add("Þ");
            symbolList.Add("ß");
            symbolList.Add("à");
            symbolList.Add("æ");
            symbolList.Add("ÿ");
            symbolList.Add("þ");
            symbolList.Add("Ð");
            symbolList.Add("µ");
            symbolList.Add("+");
            symbolList.Add("‰");
            symbolList.Add("Ž");
            symbolList.Add("ƒ");
            symbolList.Add("€");
            symbolList.Add("$");
            symbolList.Add("œ");
            symbolList.Add("™");
            symbolList.Add("Š");
            symbolList.Add("©");
            symbolList.Add(":)");
            _symbolList = symbolList;
            _fullName = string.Empty;
            // Starting value for the first receipt of a key; SetReceiptCounter resets it to the
            // same value for each new key.
            _counter = 720;
        }
        /// <summary>
        /// Lazy with the default constructor is thread-safe, so concurrent first calls to Instance
        /// still build only one PrintComponent.
        /// </summary>
        private static readonly Lazy<PrinterComponent> _instance = new Lazy<PrinterComponent>(() => new PrinterComponent());
        // <summary>
        // دسترسی به نمونه سینگلتون
        // </summary>
        public static PrinterComponent Instance => _instance.Value;
        /// <summary>
        /// Guards the shared fields (_printReceipt, _fullName, _errorRecord, the dictionaries)
        /// across both public print methods, so one print job's state cannot be overwritten by
        /// another caller mid-print.
        /// </summary>
        private static readonly object _lockObject = new object();
        // <summary>
        // چاپ رسید
        // </summary>
        // <param name="printRecord">دیتا رسید</param>
        // <param name="printerName">نام پرینتر</param>
        // <param name="fullName">نام تحویل گیرنده</param>
        // <returns>نتیجه چاپ</returns>
        public bool PrintReceipt(List<DtoResultOfInsertSelf> printRecord, string printerName, string fullName)
        {
            // Monitor.Enter with ref lockTaken lets the finally block release the lock only if it
            // was actually acquired.
            var lockTaken = false;
            PrintDocument pd = null;
            try
            {
                Monitor.Enter(_lockObject, ref lockTaken);
                // Null or empty input is treated as nothing to print and reported as success.
                if (CollectionHelper.IsCollectionNullOrEmpty(printRecord))
                    return true;
                // Used only for the document name and the log line; if the first record has an
                // empty EmpSelfDataFile this throws and the catch below logs it.
                var printData = printRecord.First().EmpSelfDataFile.First();
                if (LoggingSystem.IsInDebugMode)
                    LoggingSystem.LogData($"Print receipt for EmpNo = {printData.EmpNo} and printer {printerName}", printRecord);
                // A missing printer name or an invalid printer cancels silently with a warning and
                // still returns true, so callers cannot tell a skipped print from a printed one.
                if (string.IsNullOrEmpty(printerName))
                {
                    LoggingSystem.Warn("Print data canceled because printer name is empty");
                    return true;
                }
                var pdTmp = new PrintDocument();
                pdTmp.DocumentName = $"Print receipt for EmpNo = {printData.EmpNo}";
                pdTmp.PrinterSettings.PrinterName = printerName;
                pd = pdTmp;
                if (!pd.PrinterSettings.IsValid)
                {
                    LoggingSystem.Warn("Print data canceled because printer is not valid");
                    return true;
                }
                // The handler is attached once per call and detached in finally, so the
                // PrintDocument does not keep a handler reference to this instance after the call
                // ends.
                pd.PrintPage += printDocument_PrintPage;
                // Stored for the page handler, which prints it when a data file has no receiver.
                _fullName = fullName;
                foreach (var record in printRecord)
                {
                    if (LoggingSystem.IsInDebugMode)
                        LoggingSystem.Warn("Loop for print each reception separately");
                    // Each record is printed as its own document; the handler reads _printReceipt
                    // while Print runs, so this assignment must come before the call.
                    _printReceipt = record;
                    pd.Print();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one rethrown from the page handler, stops the remaining
                // records in the loop, is logged here, and the method still returns true.
                LoggingSystem.Catch(ex, "Catch error while PrintReceipt");
            }
            finally
            {
                if (pd != null)
                    pd.PrintPage -= printDocument_PrintPage;
                if (lockTaken)
                    Monitor.Exit(_lockObject);
            }
            if (LoggingSystem.IsInDebugMode)
                LoggingSystem.Warn("PrintReceipt finished");
            return true;
        }

        // <summary>
        // چاپ خطا
        // </summary>
        // <param name="errorRecord">رکورد خطا</param>
        // <param name="printerName">نام پرینتر</param>
        // <returns>نتیجه چاپ</returns>
        public bool PrintErrorReceipt(DtoResultOfValidationSelf errorRecord, string printerName)
        {
            var lockTaken = false;
            PrintDocument pd = null;
            try
            {
                // Same locking and cancel rules as PrintReceipt, applied to a single error record.
                Monitor.Enter(_lockObject, ref lockTaken);
                if (LoggingSystem.IsInDebugMode)
                    LoggingSystem.Warn("Print error message receipt start");
                if (errorRecord == null)
                    return true;
                if (string.IsNullOrEmpty(printerName))
                {
                    LoggingSystem.Warn("Print data canceled because printer name is empty");
                    return true;
                }
                var pdTmp = new PrintDocument();
                pdTmp.DocumentName = "Print error receipt";
                pdTmp.PrinterSettings.PrinterName = printerName;
                pd = pdTmp;
                if (!pd.PrinterSettings.IsValid)
                {
                    LoggingSystem.Warn("Print data canceled because printer is not valid");
                    return true;
                }
                pd.PrintPage += printDocumentError_PrintPage;
                // Read by printDocumentError_PrintPage during Print, so it is set before printing.
                _errorRecord = errorRecord;
                pd.Print();
            }
            catch (Exception ex)
            {
                // Exceptions from the error page handler, which has no catch of its own, land
                // here.
                LoggingSystem.Catch(ex, "Catch error while PrintErrorReceipt");
            }
            finally
            {
                if (pd != null)
                    pd.PrintPage -= printDocumentError_PrintPage;
                if (lockTaken)
                    Monitor.Exit(_lockObject);
            }
            return true;
        }
        /// <summary>
        /// تعیین شماره در مانیتورینگ کسالتی
        /// </summary>
        /// <param name="empof">دیتافایل مانیتورینگ</param>
        private void SetReceiptCounter(DtoDataFileForMonitoring empof)
        {
            try
            {
                if (empof == null)
                    return;
                // Key example: SelfDate of 2 March in some year, AreaCode 5 and ClosesAreaTimeGap
                // 3 give "yyyy0302" followed by "53"; receipts sharing these three values share
                // one running number.
                var key = string.Format("{0:yyyyMMdd}{1}{2}", empof.SelfDate, empof.AreaCode, empof.ClosesAreaTimeGap);
                // Repeat key: increment and store back, so the first receipt for a key gets 720,
                // the second 721, the third 722.
                if (_receiptCounter.TryGetValue(key, out int counter))
                {
                    _counter = counter + 1;
                    _receiptCounter[key] = _counter;
                }
                else
                {
                    _receiptCounter.Add(key, 720);
                    _counter = 720;
                }
            }
            catch (Exception ex)
            {
                LoggingSystem.Catch(ex, "Error while SetReceiptCounter");
                // Rethrown after logging so the page handler's catch also sees the failure.
                throw;
            }
        }
        /// <summary>
        /// تعیین سیمبل در مانیتورینگ کسالتی
        /// </summary>
        /// <param name="empof">دیتافایل مانیتورینگ</param>
        private string SetReceiptSymbol(DtoDataFileForMonitoring empof)
        {
            try
            {
                // Same key shape as SetReceiptCounter, so a key keeps one symbol for as long as
                // the dictionary holds it.
                var key = string.Format("{0:yyyyMMdd}{1}{2}", empof.SelfDate, empof.AreaCode, empof.ClosesAreaTimeGap);
                if (_receiptSymbol.TryGetValue(key, out byte symbol))
                    return _symbolList[symbol];
                // Once every index is taken, all assignments are dropped, so keys seen earlier get
                // a fresh random symbol on their next receipt.
                if (_receiptSymbol.Values.ToList().Count == _symbolList.Count)
                    _receiptSymbol.Clear();
                byte rnd;
                // Draws random indices until it finds one no other key holds, so live keys always
                // have distinct indices; this terminates because the clear above guarantees at
                // least one free index.
                do
                {
                    rnd = (byte)new Random().Next(0, _symbolList.Count);
                }
                while (_receiptSymbol.Values.ToList().Contains(rnd));
                _receiptSymbol.Add(key, rnd);
                return _symbolList[rnd];
            }
            catch (Exception ex)
            {
                LoggingSystem.Catch(ex, "Error while SetReceiptSymbol");
                throw;
            }
        }
        /// <summary>
        /// تعیین عنوان غذا به همراه نیم پرس
        /// </summary>
        /// <param name="empof">دیتافایل مانیتورینگ</param>
        private static string GetMealTitleWithHalfPress(DtoDataFileForMonitoring empof)
        {
            try
            {
                // If the second-to-last character sorts below '0' (for example a space), the last
                // two characters are cut off; the name must therefore have at least two characters
                // or the index throws.
                if (empof.MealShortName[empof.MealShortName.Length - 2] < '0')
                {
                    empof.MealShortName = empof.MealShortName.Remove(empof.MealShortName.Length - 2);
                }
                // Amounts above 10000 are printed inside the title; otherwise only the fixed
                // prefix with padding spaces is used.
                var livingPlaceTitle = empof.Mablagh > 10000 ? $"ا         {empof.Mablagh}" : "ا      ";
                if (empof.IsGuest)
                {
                    // Guest rows add a fixed word only when the amount is above 10000, and ignore
                    // CompanyShortName.
                    var arrayGst = new[]
                            { livingPlaceTitle, " ", empof.Mablagh  > 10000 ? "عدد" : String.Empty, " ", empof.MealShortName };
                    return String.Concat(arrayGst);
                }
                // For non-guest rows CompanyShortName is read as a flag: when true one marked word
                // is used, otherwise a word appears only for amounts above 10000; the meal short
                // name always comes last.
                var array = new[]
                    {livingPlaceTitle, " ", empof.CompanyShortName ? "نیم‌پرس*" : empof.Mablagh  > 10000 ? "پرس" : String.Empty, " ", empof.MealShortName};
                return String.Concat(array);
            }
            catch (Exception ex)
            {
                LoggingSystem.Catch(ex, "Error while GetMealTitleWithHalfPress");
                throw;
            }
        }
        /// <summary>
        /// Draws a single meal receipt page from _printReceipt; HasMorePages is never set to true,
        /// so each record prints exactly one page.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Collects progress markers in debug mode so that on failure the log shows how far the
            // layout got.
            var logMessage = new StringBuilder();
            try
            {
                // The first data file supplies the header values (symbol key, center, date, term,
                // display name, receiver); a record with no data files prints a blank page.
                var eof = _printReceipt.EmpSelfDataFile.FirstOrDefault();
                if (eof == null)
                { e.HasMorePages = false; return; }
                if (LoggingSystem.IsInDebugMode)
                    logMessage.Append("PrintDocument_PrintPage start");
                var marginTop = 5f;

                // تعریف فونت ها
                var printFontTitleBold = new Font("Tahoma", 10, FontStyle.Bold);
                var printFontRegular = new Font("Tahoma", 11, FontStyle.Regular);
                var printFontBold = new Font("Tahoma", 11, FontStyle.Bold);
                var printFontBig = new Font("Tahoma", 12, FontStyle.Bold);
                var printFontSharp = new Font("Tahoma", 26, FontStyle.Bold);
                if (LoggingSystem.IsInDebugMode)
                    logMessage.Append("Fonts initialized");

                // سیمبل از مانیتورینگ کسالتی
                if (_printReceipt.SendCenter != 2)
                {
                    // Right-aligned: the symbol starts at page width minus its measured width,
                    // moved 9 left, inside a 60 by 50 box at the top.
                    var receiptSymbol = SetReceiptSymbol(eof);
                    var rectangle = e.PageBounds;
                    var pageWidth = rectangle.Width;
                    var textSize = e.Graphics.MeasureString(receiptSymbol, printFontSharp);
                    var marginLeft = (float)(pageWidth - textSize.Width);
                    e.Graphics.DrawString(receiptSymbol, printFontSharp, Brushes.Black, new RectangleF(marginLeft - 9, marginTop, 60, 50), new StringFormat());
                }
                if (LoggingSystem.IsInDebugMode)
                    logMessage.Append("Symbol write");
                var pageDivision = e.PageBounds.Width;
                var strWidth = e.Graphics.MeasureString(OrganizationName, printFontTitleBold);
                // Centering uses integer math: with page width 280 and text width 101.6,
                // (int)101.6 / 2 is 50 and 280 / 2 is 140, so x is 90.
                var xpos = Convert.ToSingle(pageDivision / 2 - (int)strWidth.Width / 2);
                e.Graphics.DrawString(OrganizationName, printFontTitleBold, Brushes.Black, xpos, marginTop, new StringFormat());
                if (LoggingSystem.IsInDebugMode)
                    logMessage.Append("Organization write");
                // The symbol, the running number and the name block below are skipped when
                // SendCenter is 2.
                if (_printReceipt.SendCenter != 2)
                {
                    // Must run before the DrawString below, because it sets the _counter value
                    // that gets printed at the left edge.
                    SetReceiptCounter(eof);
                    e.Graphics.DrawString(Convert.ToString(_counter), printFontTitleBold, Brushes.Black, 10, marginTop, new StringFormat());
                }
                // The header row is 30 units tall; the center-name row adds 25 more only when it
                // is present.
                marginTop += 30;
                if (LoggingSystem.IsInDebugMode)
                    logMessage.Append("Receipt write");
                if (!string.IsNullOrEmpty(eof.CenterName))
                {
                    // SendCenter 3 prints the center name in the larger 12pt font.
                    var boldfont = _printReceipt.SendCenter == 3 ? printFontBig : printFontTitleBold;
                    var pageDivisionCn = e.PageBounds.Width;
                    var strWidthCn = e.Graphics.MeasureString(eof.CenterName, boldfont);
                    var xposCn = Convert.ToSingle(pageDivisionCn / 2 - (int)strWidthCn.Width / 2);
                    e.Graphics.DrawString(eof.CenterName, boldfont, Brushes.Black, xposCn, marginTop, new StringFormat());
                    marginTop += 25;
                }
                if (LoggingSystem.IsInDebugMode)
                    logMessage.Append("Restaurant write");

                // The date and time come from SelfDate converted to the Persian calendar, not from
                // the current clock.
                PersianDateTime date = new PersianDateTime(eof.SelfDate);
                var dateF = date.ToString("MM/dd");
                var lenDate = e.Graphics.MeasureString(dateF, printFontBig);
                // The date is drawn at a fixed x of 220, and the time is drawn starting at x equal
                // to the date's measured width, so the two sit apart on the same row.
                e.Graphics.DrawString(dateF ?? "", printFontBig, Brushes.Black, 220, marginTop, new StringFormat());
                if (LoggingSystem.IsInDebugMode)
                    logMessage.Append("Date write");

                // The {0,-7} format pads the five-character time on the right to seven characters.
                e.Graphics.DrawString(string.Format("{0,-7}", date.ToString("HH:mm")), printFontTitleBold, Brushes.Black, lenDate.Width, marginTop, new StringFormat());
                if (LoggingSystem.IsInDebugMode)
                    logMessage.Append("Time write");

                pageDivision = e.PageBounds.Width;
                strWidth = e.Graphics.MeasureString(eof.TermTime, printFontTitleBold);
                xpos = Convert.ToSingle(pageDivision / 2 - (int)strWidth.Width / 2);
                e.Graphics.DrawString(eof.TermTime, printFontTitleBold, Brushes.Black, xpos, marginTop, new StringFormat());
                if (LoggingSystem.IsInDebugMode)
                    logMessage.Append("Term write");

                var pDivision = e.PageBounds.Width;
                strWidth = e.Graphics.MeasureString(eof.DisplayName, printFontTitleBold);
                // Right-aligned 10 units from the page edge in a 200 by 25 box; the term, date,
                // time and display name all share one row.
                xpos = Convert.ToSingle(pDivision - strWidth.Width) - 10;
                e.Graphics.DrawString(eof.DisplayName, printFontTitleBold, Brushes.Black, new RectangleF(xpos, marginTop, 200, 25), new StringFormat());

                marginTop += 30;
                if (LoggingSystem.IsInDebugMode)
                    logMessage.Append("RestQ write");

                // One line per data file, including the first one already used for the header.
                foreach (var row in _printReceipt.EmpSelfDataFile)
                {
                    var mealName = GetMealTitleWithHalfPress(row);
                    if (LoggingSystem.IsInDebugMode)
                        logMessage.Append($"Meal: {mealName} write");
                    // Guest rows use the bold font and a 32-unit line step, other rows the regular
                    // font and 28; both are right-aligned and overhang the right edge by 10.
                    if (row.IsGuest)
                    {
                        pageDivision = e.PageBounds.Width;
                        strWidth = e.Graphics.MeasureString(mealName, printFontBold);
                        xpos = Convert.ToSingle(pageDivision - strWidth.Width) + 10;
                        e.Graphics.DrawString(mealName, printFontBold, Brushes.Black, new RectangleF(xpos, marginTop, 280, 30), new StringFormat());
                        marginTop += 22 + 10;
                    }
                    else
                    {
                        pageDivision = e.PageBounds.Width;
                        strWidth = e.Graphics.MeasureString(mealName, printFontRegular);
                        xpos = Convert.ToSingle(pageDivision - strWidth.Width) + 10;
                        e.Graphics.DrawString(mealName, printFontRegular, Brushes.Black, new RectangleF(xpos, marginTop, 280, 30), new StringFormat());
                        marginTop += 18 + 10;
                    }
                }
                // Name block at the bottom, skipped when SendCenter is 2.
                if (_printReceipt.SendCenter != 2)
                {
                    var fullName = string.Empty;
                    var pagePosition = 22f;
                    if (eof.HasReceiver)
                    {
                        fullName = _printReceipt.Name ?? "";
                        pageDivision = e.PageBounds.Width;
                        strWidth = e.Graphics.MeasureString(fullName, printFontTitleBold);
                        pagePosition = Convert.ToSingle(pageDivision - strWidth.Width) - 10;
                        e.Graphics.DrawString(fullName, printFontTitleBold, Brushes.Black, new RectangleF(pagePosition, marginTop, 280, 25), new StringFormat());
                        marginTop += 20 + 1;
                        fullName = _printReceipt.Family ?? "";
                        pageDivision = e.PageBounds.Width;
                        strWidth = e.Graphics.MeasureString(fullName, printFontTitleBold);
                        pagePosition = Convert.ToSingle(pageDivision - strWidth.Width) - 10 + 4;
                        e.Graphics.DrawString(fullName, printFontTitleBold, Brushes.Black, new RectangleF(pagePosition, marginTop, 280, 25), new StringFormat());
                    }
                    else
                    {
                        // Without a receiver, the caller's fullName is printed followed by two
                        // spaces and EmpNo, with EmpNo left out when it is zero or negative.
                        var isEmpNo = eof.EmpNo <= 0 ? string.Empty : $"{eof.EmpNo}";
                        fullName = $"{_fullName}" + "  " + $"{isEmpNo}";
                        pageDivision = e.PageBounds.Width;
                        strWidth = e.Graphics.MeasureString(fullName, printFontTitleBold);
                        pagePosition = Convert.ToSingle(pageDivision - strWidth.Width) - 10;
                        e.Graphics.DrawString(fullName, printFontTitleBold, Brushes.Black, new RectangleF(pagePosition, marginTop, 280, 25), new StringFormat());
                    }
                    if (LoggingSystem.IsInDebugMode)
                        logMessage.Append($"Name Family: {fullName} write");
                }
                if (LoggingSystem.IsInDebugMode)
                    LoggingSystem.Warn("Print completed");
            }
            catch (Exception ex)
            {
                // Logs with the collected markers, then rethrows so Print fails and PrintReceipt
                // stops the loop and logs again.
                LoggingSystem.Catch(ex, "Catch error in PrintDocument_PrintPage", logMessage.ToString());
                throw;
            }
        }
        /// <summary>
        /// Draws the error slip: a centered star separator, the current Persian date and time, then
        /// the message lines; it has no catch, so any failure propagates to PrintErrorReceipt.
        /// </summary>
        private void printDocumentError_PrintPage(object sender, PrintPageEventArgs e)
        {
            var marginTop = 15f;

            // تعریف فونت ها
            var printFontErrorMessage = new Font("Tahoma", 15, FontStyle.Bold);
            var printFontSeprate = new Font("Tahoma", 14, FontStyle.Bold);
            var seprate = "***************";
            var pageDivisionSeprate = e.PageBounds.Width;
            var strWidthSeprate = e.Graphics.MeasureString(seprate, printFontErrorMessage);
            var xposSeprate = Convert.ToSingle(pageDivisionSeprate / 2 - (int)strWidthSeprate.Width / 2);
            e.Graphics.DrawString(seprate, printFontErrorMessage, Brushes.Black, xposSeprate, marginTop, new StringFormat());
            marginTop += 50;
            // The error slip uses the current clock, unlike meal receipts, which use SelfDate.
            PersianDateTime date = PersianDateTime.Now;
            var dateF = date.ToString("MM/dd");
            var lenDate = e.Graphics.MeasureString(dateF, printFontSeprate);
            e.Graphics.DrawString(dateF ?? "", printFontSeprate, Brushes.Black, 200, marginTop, new StringFormat());
            date = PersianDateTime.Now;
            e.Graphics.DrawString(string.Format("{0,-7}", date.ToString("HH:mm")), printFontErrorMessage, Brushes.Black, lenDate.Width, marginTop, new StringFormat());
            marginTop += 25;
            var message = _errorRecord.ErrorMessage;
            // The message is split on carriage return (char 13), and each non-empty piece becomes
            // its own line.
            var lines = message.Split(new char[] { (char)13 });
            var i = 0;
            while (i < lines.Length)
            {
                var line = lines[i];
                if (string.IsNullOrEmpty(line))
                {
                    i++;
                    continue;
                }
                pageDivisionSeprate = e.PageBounds.Width;
                strWidthSeprate = e.Graphics.MeasureString(line, printFontSeprate);
                var xposMessage = Convert.ToSingle(pageDivisionSeprate - strWidthSeprate.Width) + 30;
                e.Graphics.DrawString(line, printFontSeprate, Brushes.Black, new RectangleF(xposMessage, marginTop, 280, 30), new StringFormat());
                marginTop += 25;
                i++;
            }
            if (LoggingSystem.IsInDebugMode)
                LoggingSystem.Warn("Print error message receipt completed");
        }
    }
}
