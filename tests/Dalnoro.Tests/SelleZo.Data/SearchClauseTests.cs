using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using SelleZo.Data.Classes.Filters;
using SelleZo.Data.Repositories.DalnoroRepository;
using Xunit;

namespace Dalnoro.Tests.SelleZoData
{
    /// <summary>
    /// A search passes its filter to Dapper as the parameter object, so every @name its clause
    /// writes must be a property of that filter.
    /// </summary>
    public class SearchClauseTests
    {
        /// <summary>
        /// Each nested class derives from a base repository only to reach its protected static
        /// GetSearchClause. The private constructor is never called.
        /// </summary>
        private sealed class Branch : BranchBaseRepository
        {
            private Branch() : base(null) { }
            /// <summary>
            /// "a" is the table alias the clause prefixes to its columns.
            /// </summary>
            public static string Of(NewBranchFilter f) { return GetSearchClause(f, "a"); }
        }

        private sealed class BranchCard : BranchCardBaseRepository
        {
            private BranchCard() : base(null) { }
            public static string Of(NewBranchCardFilter f) { return GetSearchClause(f, "a"); }
        }

        private sealed class BranchConfig : BranchConfigBaseRepository
        {
            private BranchConfig() : base(null) { }
            public static string Of(NewBranchConfigFilter f) { return GetSearchClause(f, "a"); }
        }

        private sealed class LogDataFile : LogDataFileBaseRepository
        {
            private LogDataFile() : base(null) { }
            public static string Of(NewLogDataFileFilter f) { return GetSearchClause(f, "a"); }
        }

        private sealed class ExtendedInfo : EmployeeExtendedInfoBaseRepository
        {
            private ExtendedInfo() : base(null) { }
            public static string Of(NewEmployeeExtendedInfoFilter f) { return GetSearchClause(f, "a"); }
        }

        private sealed class DataFile : DataFileBaseRepository
        {
            private DataFile() : base(null) { }
            public static string Of(NewDataFileFilter f) { return GetSearchClause(f, "a"); }
        }

        private sealed class DataFileU : DataFileUBaseRepository
        {
            private DataFileU() : base(null) { }
            public static string Of(NewDataFileUFilter f) { return GetSearchClause(f, "a"); }
        }

        [Fact]
        public void EveryBoundNameIsAFilterProperty()
        {
            // Each filter needs its own line here; a new repository is not picked up on its own.
            AssertBindsOwnProperties(Filled<NewBranchFilter>(), Branch.Of);
            AssertBindsOwnProperties(Filled<NewBranchCardFilter>(), BranchCard.Of);
            AssertBindsOwnProperties(Filled<NewBranchConfigFilter>(), BranchConfig.Of);
            AssertBindsOwnProperties(Filled<NewLogDataFileFilter>(), LogDataFile.Of);
            AssertBindsOwnProperties(Filled<NewEmployeeExtendedInfoFilter>(), ExtendedInfo.Of);
            AssertBindsOwnProperties(Filled<NewDataFileFilter>(), DataFile.Of);
            AssertBindsOwnProperties(Filled<NewDataFileUFilter>(), DataFileU.Of);
        }

        [Fact]
        public void EmptyFilterAddsNoCondition()
        {
            // A filter with nothing set may give whitespace only, hence the Trim. A null filter
            // gives exactly an empty string.
            Assert.Equal(string.Empty, LogDataFile.Of(new NewLogDataFileFilter()).Trim());
            Assert.Equal(string.Empty, Branch.Of(null));
        }

        private static void AssertBindsOwnProperties<T>(T filter, Func<T, string> clauseOf)
        {
            var clause = clauseOf(filter);
            // At least one @ is required, so a clause that binds nothing cannot pass without
            // checking anything.
            Assert.Contains("@", clause);
            // Names are compared with exact case.
            var properties = new HashSet<string>(typeof(T).GetProperties().Select(p => p.Name));
            // \w+ stops at the first character that is not part of a word, so "@Name)" and
            // "@Name," both yield Name.
            foreach (Match m in Regex.Matches(clause, @"@(\w+)"))
                Assert.True(properties.Contains(m.Groups[1].Value), typeof(T).Name + " has no property " + m.Groups[1].Value);
        }

        /// <summary>
        /// Every settable property gets a value, so every condition of the clause is written.
        /// </summary>
        private static T Filled<T>() where T : new()
        {
            var filter = new T();
            foreach (var p in typeof(T).GetProperties().Where(p => p.CanWrite))
            {
                var type = p.PropertyType;
                // The Nullable wrapper is removed, so an int? gets 1 like an int. The string,
                // array and list checks still use the declared type.
                var item = Nullable.GetUnderlyingType(type) ?? type;
                if (type == typeof(string)) p.SetValue(filter, "x");
                else if (type.IsArray) p.SetValue(filter, Array.CreateInstance(type.GetElementType(), 1));
                else if (typeof(IList).IsAssignableFrom(type) && type.IsGenericType)
                {
                    var list = (IList)Activator.CreateInstance(type);
                    var element = type.GetGenericArguments()[0];
                    // A value-type element gets its default value and a reference-type element
                    // gets null. Only generic lists are filled; other reference types stay null.
                    list.Add(element.IsValueType ? Activator.CreateInstance(element) : null);
                    p.SetValue(filter, list);
                }
                else if (item == typeof(bool)) p.SetValue(filter, true);
                else if (item == typeof(DateTime)) p.SetValue(filter, new DateTime(2020, 1, 1));
                else if (item.IsValueType) p.SetValue(filter, Convert.ChangeType(1, item));
            }
            return filter;
        }
    }
}
