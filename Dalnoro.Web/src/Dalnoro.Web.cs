using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace Dalnoro.Web
{
    public class TypeHelper
    {

    }

    public static partial class StringHelpers
    {
        /// <summary>
        /// All "ی", "ك" and other wrong arabic chars in strings will be changed to correct persian chars
        /// </summary>
        /// <param name="inputString"></param>
        /// <returns></returns>
        public static string RemoveArabicChars(string inputString)
        {
            // Only these two Arabic letters are mapped. A null input throws
            // NullReferenceException.
            return inputString.Replace('ي', 'ی').Replace('ك', 'ک');
        }

        /// <summary>
        /// This method splits given string line by line and removes extra spaces and also remove duplicated lines
        /// </summary>
        /// <param name="inputString"></param>
        /// <returns></returns>
        public static List<string> SplitStringLineByLine(string inputString)
        {
            // Null, empty and whitespace-only input give an empty list, never null.
            if (string.IsNullOrWhiteSpace(inputString))
                return new List<string>();

            // Only Environment.NewLine and the two <br> spellings split lines, so a lone '\n' is
            // kept inside a line on Windows. Distinct is case-sensitive and keeps the first
            // occurrence in order.
            var result = inputString.Split(new[] { Environment.NewLine, "<br />", "<br>" }, StringSplitOptions.RemoveEmptyEntries)
                                    .Where(x => !string.IsNullOrWhiteSpace(x.Trim()))
                                    .Select(x => x.Trim())
                                    .Distinct()
                                    .ToList();
            return result;
        }

        #region Autocomplete

        /// <summary>
        /// Create and Format Single String That Is Ready for Autocompletion
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetAutoCompleteString(int id, string name)
        {
            return string.Format("{0}({1})", name, id);
        }
        /// <summary>
        ///  Create and Format Multiple String That Are Ready for Autocompletion
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public static string GetAutoCompleteString(List<string> items)
        {
            // Each item is quoted and followed by a comma, e.g. ["a","b"] gives "\"a\",\"b\",".
            // The last comma is always the appended one, so removing it is correct even when an
            // item contains commas. An empty list returns "".
            var output = items.Aggregate("", (current, s) => current + ("\"" + s + "\","));
            if (output.Contains(",")) output = output.Remove(output.LastIndexOf(",", StringComparison.OrdinalIgnoreCase));
            return output;
        }

        public static string GetAutoCompleteString(List<int> items)
        {
            var output = items.Aggregate("", (current, s) => current + (s + ","));
            if (output.Contains(",")) output = output.Remove(output.LastIndexOf(",", StringComparison.OrdinalIgnoreCase));
            return output;
        }

        public static string GetAutoCompleteString(List<KeyValuePair<int, string>> items, bool readyToJavascript = true)
        {
            var output = "";
            foreach (var item in items)
            {
                if (readyToJavascript)
                    output += "\"" + GetAutoCompleteString(item.Key, item.Value) + "\",";
                else
                    output += GetAutoCompleteString(item.Key, item.Value) + ",";
            }

            if (output.Contains(",")) output = output.Remove(output.LastIndexOf(",", StringComparison.OrdinalIgnoreCase));
            return output;
        }

        #endregion

        #region ListToString

        /// <summary>
        /// This Method Accepts a List["long" type] as Input And Convert It To a String Seperated By "," Char
        /// </summary>
        /// <param name="inputList"></param>
        /// <returns></returns>
        public static string GetStringFromNumericList(List<long> inputList)
        {
            // Values are sorted ascending before joining, so [3,1,2] gives "1,2,3". A null or
            // empty list gives "".
            return inputList == null || inputList.Count <= 0 ? string.Empty : GetStringFromList(inputList.OrderBy(x => x).Select(x => x.ToString()).ToList());
        }

        /// <summary>
        /// This Method Accepts a List["int" type] as Input And Convert It To a String Seperated By "," Char
        /// </summary>
        /// <param name="inputList"></param>
        /// <returns></returns>
        public static string GetStringFromNumericList(List<int> inputList)
        {
            return inputList == null || inputList.Count <= 0 ? string.Empty : GetStringFromList(inputList.OrderBy(x => x).Select(x => x.ToString()).ToList());
        }

        /// <summary>
        /// This Method Accepts a List["double" type] as Input And Convert It To a String Seperated By "," Char
        /// </summary>
        /// <param name="inputList"></param>
        /// <returns></returns>
        public static string GetStringFromNumericList(List<double> inputList)
        {
            return inputList == null || inputList.Count <= 0 ? string.Empty : GetStringFromList(inputList.OrderBy(x => x).Select(x => x.ToString(CultureInfo.InvariantCulture)).ToList());
        }

        #endregion

        #region StringToList

        public static string GetStringFromList(this List<string> inputList, string seperatorChar = ",")
        {
            if (inputList == null || inputList.Count <= 0)
                return string.Empty;

            var output = inputList.Aggregate(string.Empty, (current, item) => current + item + seperatorChar);
            // The last occurrence of the separator is always the appended trailing one, so this
            // also works with multi-character separators. For example, ["a","b"] with "; " gives
            // "a; b".
            if (output.IndexOf(seperatorChar, StringComparison.OrdinalIgnoreCase) > -1) output = output.Remove(output.LastIndexOf(seperatorChar));
            return output;
        }

        #endregion

        /// <summary>
        /// Normally Our AutoCompleted Items Are in This Format : Roller Blind(12),Cardboard Box(11),...
        /// This Method Just Accept a Single String Like : Roller Blind(12) And Convert It to : 12
        /// </summary>
        /// <param name="inputString"></param>
        /// <returns></returns>
        public static string GetIdsStringFromAutoCompletedString(string inputString)
        {
            if (string.IsNullOrWhiteSpace(inputString))
                return string.Empty;

            var ids = GetIdsFromAutoCompleteString(inputString);

            // The ids arrive sorted, so "B(3),A(1)" becomes "1,3". The trailing comma is then cut
            // off.
            var output = ids.Aggregate("", (current, number) => current + (number + ","));
            if (output.IndexOf(',') >= 0) output = output.Remove(output.LastIndexOf(','));
            return output;
        }

        /// <summary>
        /// This Method Accepts A String And Convert It To List Of Strings
        /// E.G.
        /// Input: Roller Blind(117),Cardboard Box(113),NEW Stock(105),High-Desk(145),Ax-Hh(123)
        /// Output: [0]->Roller Blind [1]->Cardboard Box ...
        /// </summary>
        /// <param name="inputString"></param>
        /// <returns></returns>
        public static List<string> GetNamesFromAutoCompletedString(string inputString)
        {
            if (string.IsNullOrWhiteSpace(inputString))
                return new List<string>();

            // Splitting on both '"' and ',' accepts the quoted form ("A(1)","B(2)") and the plain
            // form (A(1),B(2)) alike. A name that contains a comma is split into separate pieces.
            var splitedAutoComletedStrings = inputString.Split(new[] { '"', ',' }, StringSplitOptions.RemoveEmptyEntries)
                                                       .Where(x => !string.IsNullOrWhiteSpace(x.Trim()))
                                                       .Select(x => x.Trim())
                                                       .Distinct()
                                                       .ToList();


            // Every entry must contain '('. Otherwise IndexOf gives -1 and Remove throws
            // ArgumentOutOfRangeException.
            return splitedAutoComletedStrings.Select(autoCompleteString => autoCompleteString.Remove(autoCompleteString.IndexOf('('))).ToList();
        }

        /// <summary>
        /// Normally Our AutoCompleted Items Are in This Format : Roller Blind(12)
        /// This Method Just Accept a Single String Like : Roller Blind(12) And Convert It to : Roller Blind (Remove Number In The Paranteses From Parameter)
        /// </summary>
        /// <param name="autoCompleteString"></param>
        /// <returns></returns>
        public static string GetNameFromAutoCompleteString(string autoCompleteString)
        {
            // An input with no '(' (IndexOf is -1) or with '(' first (IndexOf is 0) has no name
            // part, so it returns empty.
            if (string.IsNullOrWhiteSpace(autoCompleteString) || autoCompleteString.IndexOf('(') <= 0) return string.Empty;
            var removeId = autoCompleteString.Remove(0, autoCompleteString.IndexOf('('));
            // removeId is everything from the first '(' to the end, e.g. "(12)" for "Roller
            // Blind(12)". Replace then drops every copy of that text, leaving "Roller Blind".
            return autoCompleteString.Replace(removeId, "");
        }

        /// <summary>
        /// Normally Our AutoCompleted Items Are in This Format : Roller Blind(12),Cardboard Box(11),...
        /// This Method Just Accept a Single String Like : Roller Blind(12) And Convert It To Id : 12
        /// </summary>
        /// <param name="autoCompleteString"></param>
        /// <returns></returns>
        public static List<int> GetIdsFromAutoCompleteString(string autoCompleteString)
        {
            // There is no null check here, so a null input throws NullReferenceException.
            // GetIdsStringFromAutoCompletedString filters blank input out before calling this.
            var splitedAutoComletedStrings = autoCompleteString.Split(new[] { '"', ',' }, StringSplitOptions.RemoveEmptyEntries)
                                                       .Select(x => x.Trim())
                                                       .Distinct()
                                                       .ToList();
            // Duplicate entries are removed as text before the ids are read. The resulting ids
            // come back sorted ascending.
            var result = splitedAutoComletedStrings.Select(SharedConcepts.DalnoroExtenstionAndUtilities.StringHelpers.GetIdFromAutoCompleteString).OrderBy(x => x).ToList();
            return result;
        }

        /// <summary>
        /// IF -> ignoreCase == true THEN make just alphabetic comparison without case checking
        /// </summary>
        /// <param name="firstString"></param>
        /// <param name="secondString"></param>
        /// <param name="ignoreCase"></param>
        /// <returns></returns>
        public static bool IsEqual(this string firstString, string secondString, bool ignoreCase = true)
        {
            if (string.IsNullOrWhiteSpace(secondString) == false)
                secondString = secondString.Trim();

            // Whitespace-only strings are left untrimmed, so "  " and " " compare unequal. Two
            // nulls compare equal.
            if (string.IsNullOrWhiteSpace(firstString) == false)
                firstString = firstString.Trim();

            // Ignoring case uses ordinal rules. The case-sensitive path uses the current culture
            // instead.
            var strComparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.CurrentCulture;
            return string.Equals(firstString, secondString, strComparison);
        }

        /// <summary>
        /// Extract Hostname From a Valid Url String
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string GetHostName(string url)
        {
            // A relative or malformed url makes the Uri constructor throw UriFormatException.
            var urlAsUri = new Uri(url); //We Can Do This Just For Valid Url's
            return urlAsUri.Host.ToLower().Replace("www.", "");
        }
    }
}
