/*
 * Static string helpers that turn lists and id/name pairs into comma-separated text and parse it
 * back, using an auto-complete format of a name followed by its numeric id in parentheses. Items
 * in that format are built by the (id, name) overload of GetAutoCompleteString and read back by
 * GetIdFromAutoCompleteString, GetNameFromAutoCompleteString and the list parsers, which split on
 * commas or plus signs. Other members normalise Persian text, split multi-line text, test masked
 * date or time input, extract URL hosts and strip non-digits.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities
{
    public static partial class StringHelpers
    {
        #region Strings
        /// <summary>
        /// Maps Arabic yeh and kaf to their Persian forms, so text typed on either keyboard
        /// compares equal.
        /// </summary>
        public static string RemoveArabicChars(string inputString)
        {
            return inputString.Replace("ي", "ی").Replace("'ئ'", "ی").Replace("ك", "ک");
        }

        public static List<string> SplitStringLineByLine(string inputString)
        {
            if (inputString.IsNullOrEmpty())
                return new List<string>();
            var separator = Environment.NewLine;
            var multierLineSeparator = new string[] { separator, "<br />", "<br>" };
            // Splits on newline and both HTML break forms, trims each piece, then drops repeats,
            // so the same line appearing twice is returned once.
            return inputString.Split(multierLineSeparator, StringSplitOptions.RemoveEmptyEntries).Where(a => !String.IsNullOrEmpty(a)).Select(a => a.Trim()).Distinct().ToList();
        }

        public static bool IsTimeOrDateEmpty(this string timeOrDateString)
        {
            if (timeOrDateString.IsNullOrEmpty()) return true;
            // Strips mask characters (underscore, colon, slash, whitespace), so an unfilled mask
            // such as "__/__/____" or "__:__" ends up empty and counts as empty.
            timeOrDateString = Regex.Replace(timeOrDateString, "[_:\\s\\/]*", "");
            return timeOrDateString.IsNullOrEmpty();
        }

        public static string GetAutoCompleteString(int id, string name)
        {
            // For id 12 and name "Roller Blind" this gives "Roller Blind(12)", the form the
            // parsers below read.
            return string.Format("{0}({1})", name, id);
        }

        public static string GetAutoCompleteString(List<string> items)
        {
            // Each item is quoted and followed by a comma, and the last comma is then removed:
            // ["a","b"] gives "a","b" with quotes. An empty list gives "".
            var inputResult = items.Aggregate("", (o, c) => o + "\"" + c + "\",");
            if (inputResult.EndsWith(","))
                inputResult = inputResult.Remove(inputResult.LastIndexOf(",", StringComparison.Ordinal));
            return inputResult;
        }
        public static string GetAutoCompleteString(List<KeyValuePair<int, string>> items, bool readyToJavascript = true)
        {

            var inputResult = "";
            foreach (var item in items)
            {
                // When true, each item is wrapped in double quotes for use as a JavaScript array
                // body; otherwise items are joined bare.
                if (readyToJavascript)
                    inputResult = inputResult + "\"" + GetAutoCompleteString(item.Key, item.Value) + "\",";
                else
                    inputResult = inputResult + GetAutoCompleteString(item.Key, item.Value) + ",";
            }
            if (inputResult.EndsWith(","))
                inputResult = inputResult.Remove(inputResult.LastIndexOf(",", StringComparison.Ordinal));
            return inputResult;
        }

        public static string GetStringFromNumericList(List<long> inputList)
        {
            if (inputList == null || inputList.Count == 0) return string.Empty;
            // Values are sorted ascending and duplicates are kept: [3,1,3] gives "1,3,3".
            var inputResult = inputList.OrderBy(c => c).Aggregate(string.Empty, (o, c) => o + c + ",");
            if (inputResult.EndsWith(","))
                inputResult = inputResult.Remove(inputResult.LastIndexOf(','));
            return inputResult;
        }
        public static string GetStringFromNumericList(List<int> inputList)
        {
            if (inputList == null || inputList.Count == 0) return string.Empty;
            var inputResult = inputList.OrderBy(c => c).Aggregate(string.Empty, (o, c) => o + c + ",");
            if (inputResult.EndsWith(","))
                inputResult = inputResult.Remove(inputResult.LastIndexOf(','));
            return inputResult;
        }

        public static string GetStringFromNumericList(List<double> inputList)
        {
            if (inputList == null || inputList.Count == 0) return string.Empty;
            // Invariant culture keeps the decimal point as ".", so it cannot be confused with the
            // comma separator.
            var inputResult = inputList.OrderBy(c => c).Aggregate(string.Empty, (o, c) => o + c.ToString(CultureInfo.InvariantCulture) + ",");
            if (inputResult.EndsWith(","))
                inputResult = inputResult.Remove(inputResult.LastIndexOf(','));
            return inputResult;
        }

        public static string GetIdsStringFromAutoCompletedString(string inputString)
        {
            if (inputString.IsNullOrEmpty())
                return string.Empty;
            // Ids come back sorted, so "A(2)+B(1)" gives "1,2".
            var values = GetIdsFromAutoCompleteString(inputString);
            var inputResult = values.Aggregate("", (o, c) => o + string.Format("{0},", c));

            if (inputResult.IndexOf(',') >= 0)
                inputResult = inputResult.Remove(inputResult.LastIndexOf(','));
            return inputResult;
        }
        public static List<string> GetNamesFromAutoCompletedString(string inputString)
        {
            if (inputString.IsNullOrEmpty())
                return new List<string>();
            //In these cases the AutoCompletedString should be something like:
            //chedi't3yman(12),chedi't3yman(123)
            var values = inputString.Split(new[] { ',', '+' }, StringSplitOptions.RemoveEmptyEntries).Where(a => a.Trim() != "").Select(a => a.Trim()).Distinct().ToList();
            // Cuts at the last '(' so only the trailing id is removed. Each item must contain '(',
            // or Remove gets -1 and throws.
            return values.Select(a => a.Remove(a.LastIndexOf('('))).ToList();
        }

        public static string GetNameFromAutoCompleteString(string autoCompleteString)
        {
            // Returns empty when there is no '(' or it is the first character; unlike
            // GetNamesFromAutoCompletedString, this cuts at the first '('.
            if (autoCompleteString.IsNullOrEmpty() || autoCompleteString.IndexOf('(') <= 0)
                return string.Empty;
            return autoCompleteString.Substring(0, autoCompleteString.IndexOf('('));
        }

        /// <summary>
        /// It just get the ids out of 
        /// یک چیزی(124) + یه چیز دیگه(134)
        /// </summary>
        /// <param name="autoCompleteString"></param>
        /// <returns></returns>
        public static List<int> GetIdsFromAutoCompleteString(string autoCompleteString)
        {
            // Repeats are removed on the trimmed text only, so the same id under two different
            // names is returned twice.
            var values =
                autoCompleteString.Split(new[] { ',', '+' }, StringSplitOptions.RemoveEmptyEntries).Select(a => a.Trim()).Distinct().ToList();
            return values.Select(GetIdFromAutoCompleteString).OrderBy(a => a).ToList();
        }

        /// <summary>
        /// The id in parentheses at the end of one auto-complete item: "Roller Blind(12)" gives 12.
        /// </summary>
        public static int GetIdFromAutoCompleteString(string autoCompleteString)
        {
            // For "Roller Blind(12)", '(' is at index 12, so start is 13, ')' is at 15, and "12"
            // is parsed. Without '(' start is 0 and the whole string is parsed; int.Parse throws
            // on non-numeric text.
            var start = autoCompleteString.LastIndexOf('(') + 1;
            var end = autoCompleteString.IndexOf(')', start);
            return int.Parse(autoCompleteString.Substring(start, (end < 0 ? autoCompleteString.Length : end) - start).Trim());
        }

        public static string GetHostName(string url)
        {
            return new Uri(url).Host.Replace("www.", "");
        }

        public static string FormatToNumbersOnly(this string str)
        {
            // char.IsDigit also accepts other Unicode decimal digits, such as Persian digits, and
            // keeps them unchanged.
            return
                new string(str.Where(char.IsDigit).ToArray());
        }
        #endregion
    }
}
