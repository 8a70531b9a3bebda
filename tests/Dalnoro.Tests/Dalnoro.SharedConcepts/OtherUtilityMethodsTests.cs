using System;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Xunit;

namespace Dalnoro.Tests.SharedConcepts
{
    public class OtherUtilityMethodsTests
    {
        [Fact]
        public void ChangeLogRecordsTheEntityAsXmlAndQuotesItsTexts()
        {
            // The change log stores each saved row as XML, one element per property.
            var card = new Mor_Mam
            {
                RefNumber = 7, Emp_No = 5, S_Date = 14020315, Issue_Date = 14020310, Type = 51,
                Babat = "O'Neil", S_DateStandard = new DateTime(2023, 6, 5), LastModifyDate = new DateTime(2023, 6, 1)
            };
            // Each saved row becomes an XML document with one element per property, in declaration
            // order; a null entity gives an empty string rather than an empty document.
            var xml = OtherUtilityMethods.SerializeAsXml(card);
            Assert.StartsWith("<?xml", xml);
            Assert.Contains("<Mor_Mam><RefNumber>7</RefNumber><Emp_No>5</Emp_No>", xml);
            // A property left unset still gets its element, holding the text NULL, so every column
            // appears.
            Assert.Contains("<E_Date>NULL</E_Date>", xml);
            Assert.Equal(string.Empty, OtherUtilityMethods.SerializeAsXml<Mor_Mam>(null));

            // Quote writes a Unicode T-SQL literal with apostrophes doubled: O'Neil becomes
            // N'O''Neil'.
            Assert.Equal("N'O''Neil'", OtherUtilityMethods.Quote(card.Babat));
            Assert.Equal("NULL", OtherUtilityMethods.Quote(null));
        }
    }
}
