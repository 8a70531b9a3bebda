/*
 * Static logging facade over five named log4net loggers, each resolved once in the static
 * constructor. Each public method builds a text block with a StringBuilder and writes it to one
 * logger at one level, and every method that formats text wraps that work in a catch-all.
 * Exception reports carry a Persian-calendar timestamp and walk the inner-exception chain. Shorter
 * overloads forward empty strings to fuller ones, and LogData serializes an object to JSON and
 * passes the result to Debug.
 */
using System;
using System.Configuration;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using log4net;
using MD.PersianDateTime;

namespace Dalnoro.Common
{
    public static partial class LoggingSystem
    {
        private static readonly ILog ErrorLogger;

        private static readonly ILog InfoLogger;

        private static readonly ILog WarnLogger;

        private static readonly ILog DebugLogger;

        private static readonly ILog IncomeRequestLogger;

        #region Ctor/Dtor

        static LoggingSystem()
        {
            // Loggers are looked up by name, so the log4net configuration decides where each
            // category of message ends up.
            ErrorLogger = LogManager.GetLogger("ErrorLogger");
            InfoLogger = LogManager.GetLogger("InfoLogger");
            WarnLogger = LogManager.GetLogger("WarnLogger");
            DebugLogger = LogManager.GetLogger("DebugLogger");
            IncomeRequestLogger = LogManager.GetLogger("IncomeRequestLogger");
            var appSettings = ConfigurationManager.AppSettings;
        }

        #endregion

        #region Exception

        public static void LogError(Exception exp, string title, string description)
        {
            // A null exception is dropped without writing anything.
            if (exp == null)
                return;

            // Any failure while formatting or writing is swallowed, so a logging call cannot break
            // the caller's own error handling.
            try
            {
                var date = PersianDateTime.Now;

                var strBuilder = new StringBuilder()
                    .AppendLine("=========== Exception ===========");

                // Title and description lines are left out entirely when IsNullOrWhiteSpace
                // reports true, which is how the shorter overloads' empty strings vanish.
                if (!title.IsNullOrWhiteSpace())
                    strBuilder.AppendLine("Title: " + title);

                // The pattern renders the Persian date, then hour and minute, then the weekday
                // name, separated by runs of spaces.
                strBuilder.AppendLine(date.ToString("yyyy/MM/dd   HH:mm    dddd"));

                if (!description.IsNullOrWhiteSpace())
                    strBuilder.AppendLine("Description: " + description);

                #region Exception Section

                strBuilder.AppendLine("Exception Type: " + (exp.GetType() != null ? exp.GetType().ToString() : "null"));
                strBuilder.AppendLine("Exception Message: " + exp.Message);
                strBuilder.AppendLine("Stack Trace: " + exp.StackTrace);

                #endregion

                #region InnerException

                var innerExp = exp.InnerException;
                // Inner exceptions get only type and message, indented two tabs; an exception
                // wrapping A that wraps B prints A's block and then B's.
                while (innerExp != null)
                {
                    strBuilder.AppendLine("");
                    strBuilder.AppendLine("\t\t=========== Inner Exception ===========");
                    strBuilder.AppendLine("\t\tException Type: " + (innerExp.GetType() != null ? innerExp.GetType().ToString() : "null"));
                    strBuilder.AppendLine("\t\tException Message: " + innerExp.Message);
                    strBuilder.AppendLine("");

                    innerExp = innerExp.InnerException;
                }

                #endregion

                // The whole report goes out as one Error call, so it stays a single log entry.
                ErrorLogger.Error(strBuilder.ToString());
            }
            catch
            {
                // ignored
            }
        }

        public static void LogError(Exception exp, string title)
        {
            LogError(exp, title, string.Empty);
        }

        public static void LogError(Exception exp)
        {
            LogError(exp, string.Empty, string.Empty);
        }

        #endregion

        #region ErrorLog

        public static void LogError(string errorMessage)
        {
            try
            {
                var date = PersianDateTime.Now;
                // Any br tag such as <br>, <br/> or <BR /> becomes a line break,
                // case-insensitively; "a<br/>b" turns into "a", newline, "b". A null message makes
                // Regex.Replace throw, and the catch then skips the entry.
                errorMessage = Regex.Replace(errorMessage, "<br[^\\/>]*/?>", Environment.NewLine, RegexOptions.IgnoreCase);

                // Layout is the message, a blank line, the default-formatted Persian date, then a
                // 100-underscore separator.
                var strBuilder = new StringBuilder()
                    .AppendLine(errorMessage)
                    .AppendLine(string.Format("{0}{1}", Environment.NewLine, date))
                    .AppendLine(new string('_', 100));

                ErrorLogger.Error(strBuilder.ToString());
            }
            catch
            {
                // ignored
            }
        }


        #endregion

        #region Info

        public static void LogInfo(string message, string title)
        {
            try
            {
                // The TITLE line is always written, just empty when no title is given, and two
                // blank lines end the entry instead of a separator.
                var strBuilder = new StringBuilder()
                    .AppendLine("TITLE: " + (!title.IsNullOrWhiteSpace() ? title : string.Empty))
                    .AppendLine("MESSAGE: " + message)
                    .AppendLine()
                    .AppendLine();

                InfoLogger.Info(strBuilder.ToString());
            }
            catch
            {
                // ignored
            }
        }

        public static void LogInfo(string message)
        {
            try
            {
                var strBuilder = new StringBuilder()
                    .AppendLine(message);

                InfoLogger.Info(strBuilder.ToString());
            }
            catch
            {
                // ignored
            }
        }
        #endregion

        #region Warn

        /// <summary>
        /// Same TITLE/MESSAGE/separator layout as Debug and LogIncommingRequest, differing only in
        /// logger and level.
        /// </summary>
        public static void LogWarning(string message, string title)
        {
            try
            {
                var strBuilder = new StringBuilder()
                    .AppendLine("TITLE: " + (!title.IsNullOrWhiteSpace() ? title : string.Empty))
                    .AppendLine("MESSAGE: " + message)
                    .AppendLine(new string('_', 100));

                WarnLogger.Warn(strBuilder.ToString());
            }
            catch
            {
                // ignored
            }
        }

        #endregion

        #region Debug

        public static void Debug(string message, string title)
        {
            try
            {
                var strBuilder = new StringBuilder()
                    .AppendLine("TITLE: " + (!title.IsNullOrWhiteSpace() ? title : string.Empty))
                    .AppendLine("MESSAGE: " + message)
                    .AppendLine(new string('_', 100));

                DebugLogger.Debug(strBuilder.ToString());
            }
            catch
            {
                // ignored
            }
        }
        #endregion

        #region IncomeRequest

        /// <summary>
        /// Written at Info level, but to the dedicated request logger so requests can be routed
        /// apart from general info.
        /// </summary>
        public static void LogIncommingRequest(string message, string title)
        {
            try
            {
                var strBuilder = new StringBuilder()
                        .AppendLine("TITLE: " + (!title.IsNullOrWhiteSpace() ? title : string.Empty))
                        .AppendLine("MESSAGE: " + message)
                        .AppendLine(new string('_', 100));

                IncomeRequestLogger.Info(strBuilder.ToString());
            }
            catch
            {
                // ignored
            }
        }

        #endregion

        #region LogData
        public static void LogData<T>(T obj) where T : class
        {
            // An empty title means the Title line is omitted from the data block.
            LogData(string.Empty, obj);
        }

        public static void LogData<T>(string title, T obj) where T : class
        {
            try
            {
                var strBuilder = new StringBuilder()
                    .AppendLine("=========== Data ===========");

                if (!title.IsNullOrWhiteSpace())
                    strBuilder.AppendLine("Title: " + title);

                // Any exception thrown while serializing obj is absorbed by the catch below.
                strBuilder.AppendLine("Message: " + obj.ToJson());

                // The block reaches the debug logger through Debug, which adds its own
                // TITLE/MESSAGE framing and separator.
                Debug(title, strBuilder.ToString());
            }
            catch
            {
                // ignored
            }
        }
        #endregion
    }
}
