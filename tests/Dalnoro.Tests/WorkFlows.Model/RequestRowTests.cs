using System;
using System.Data;
using WorkFlows.Model;
using Xunit;

namespace Dalnoro.Tests.WorkFlowsModel
{
    public class RequestRowTests
    {
        /// <summary>
        /// Builds a row with every column RequestRow reads, then appends the optional columns a
        /// test passes. The columns are untyped, so values are stored as text and DBNull stays
        /// DBNull.
        /// </summary>
        private static DataRow Row(params (string Column, object Value)[] extra)
        {
            var table = new DataTable();
            var values = new (string, object)[]
            {
                ("RequestId", 7), ("EMP_NO", "12"), ("SubmittingDate", DBNull.Value), ("Card_No", 9),
                ("StartDate", "2023-06-05"), ("EndDate", ""), ("StartHour", "08:30"), ("EndHour", "00:00"),
                ("Duration", "90"), ("SubmittedByEmployeeID", 12), ("IsFinalApproved", DBNull.Value),
                ("ApprovalByManagerEmp_No", ""), ("ApprovalDate", DBNull.Value), ("OperationsID", 2),
                ("DESCRIPTION", "d"), ("CurSection", 3), ("CurEmp_NO", 4), ("AcceptCode", 0), ("TakerEmp_No", 5)
            };
            // All columns go in before NewRow, so the row has a cell for each of them.
            foreach (var (column, _) in values) table.Columns.Add(column);
            foreach (var (column, _) in extra) table.Columns.Add(column);
            var row = table.NewRow();
            foreach (var (column, value) in values) row[column] = value;
            foreach (var (column, value) in extra) row[column] = value;
            return row;
        }

        [Fact]
        public void RequestIsReadFromItsRow()
        {
            var request = new RequestRow(Row(("TITLE", "leave"), ("IsDay", "True")));
            Assert.Equal(7, request.RequestId);
            // "08:30" reads as 830 and "00:00" as 0.
            Assert.Equal(830, request.StartHour);
            Assert.Equal(0, request.EndHour);
            Assert.Equal(new DateTime(2023, 6, 5), request.StartDate);
            // An empty EndDate gives null rather than failing to parse.
            Assert.Null(request.EndDate);
            Assert.Null(request.IsFinalApproved);
            Assert.Equal("leave", request.Title);
            Assert.True(request.IsDay);
        }

        [Fact]
        public void MissingOptionalColumnsKeepTheirDefaults()
        {
            // With no TITLE, IsDay or card-type column, these keep their defaults: empty string,
            // false and 0.
            var request = new RequestRow(Row());
            Assert.Equal(string.Empty, request.Title);
            Assert.False(request.IsDay);
            Assert.Equal(0, request.WfCardType);
        }
    }
}
