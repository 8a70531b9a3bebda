/*
 * Checks that LimitedManagerRow reads per-card-type limits from rows of WF_CardType, LimitDuration
 * and LimitDurationPerMonth, whether it is given the table or an array of its rows.
 */
using System;
using System.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using WorkFlows.Model;
using Xunit;

namespace Dalnoro.Tests.WorkFlowsModel
{
    public class LimitedManagerRowTests
    {
        private static DataTable Limits(params (WFCardTypeEnum Type, object Duration, object PerMonth)[] rows)
        {
            var table = new DataTable();
            table.Columns.Add("WF_CardType", typeof(int));
            // The two limit columns get no type, so ADO.NET stores their values as strings, and
            // DBNull reads back as null.
            table.Columns.Add("LimitDuration");
            table.Columns.Add("LimitDurationPerMonth");
            foreach (var (type, duration, perMonth) in rows) table.Rows.Add((int)type, duration, perMonth);
            return table;
        }

        [Fact]
        public void EachCardTypeFillsItsOwnLimits()
        {
            // The HourlyInOut row's duration holds "True" and is read as the boolean LimitSIO.
            var table = Limits((WFCardTypeEnum.REsteh, 5, 2), (WFCardTypeEnum.HourlyInOut, "True", 3),
                (WFCardTypeEnum.RSIncDec, 4, DBNull.Value), (WFCardTypeEnum.SEzOut, 7, 1));
            var row = new LimitedManagerRow(table);
            Assert.Equal(5, row.LimitREsteh);
            Assert.Equal(2, row.LimitREstehPerMonth);
            Assert.True(row.LimitSIO);
            Assert.Equal(4, row.LimitRSIncDec);
            Assert.Null(row.LimitRSIncDecPerMonth);
            Assert.Equal(7, row.LimitSEzOut);

            // The rows of one section (the form Requests uses) read the same limits.
            var section = new LimitedManagerRow(table.Select());
            Assert.Equal(4, section.LimitRSIncDec);
            Assert.Equal(7, section.LimitSEzOut);
        }
    }
}
