using System.Linq;
using Dalnoro.Data;
using Xunit;

namespace Dalnoro.Tests.DalnoroData
{
    /// <summary>
    /// The contexts bind the entity classes to the embedded model; a LINQ query is turned into SQL
    /// without a server, which fails when a class and the model disagree.
    /// </summary>
    public class EntityContextTests
    {
        [Fact]
        public void LinqOverTheContextsReadsTheMappedTablesAndJoins()
        {
            TestAppConfig.Use();
            using (var context = new DalnoroEntities())
            {
                // A leave or mission card row of an employee, through its card navigation.
                var sql = context.Mor_Mam.Where(m => m.Emp_No == 5 && m.Card.Card_No == 3).ToString();
                Assert.Contains("FROM [dbo].[Mor_Mam]", sql);
                Assert.Contains("3 = [Extent1].[Type]", sql);

                // The database numbers a new card row (RefNumber is its identity column).
                var workspace = ((System.Data.Entity.Infrastructure.IObjectContextAdapter)context).ObjectContext.MetadataWorkspace;
                var refNumber = workspace.GetItem<System.Data.Entity.Core.Metadata.Edm.EntityType>("DalnoroModel.Mor_Mam", System.Data.Entity.Core.Metadata.Edm.DataSpace.CSpace).Properties["RefNumber"];
                Assert.Contains(refNumber.MetadataProperties, p => p.Name.EndsWith("StoreGeneratedPattern") && "Identity".Equals(p.Value));
            }
            using (var context = new SelfEntities())
            {
                var sql = context.SelfEmployees.Where(e => e.Emp_Date > 14020101).ToString();
                Assert.Contains("[Emp_Date]", sql);
            }
        }

        [Fact]
        public void StoredTimesAndDatesReadAsMinutesAndPersianDates()
        {
            // Times are stored as hhmm: 08:30 to 16:30 ending the next day is 990 minutes plus the
            // added day.
            var shift = new Shift { Start_Time = 830, End_Time = 1630, AddedDay = 1440 };
            Assert.Equal(510, shift.Start_TimeStandardTime);
            Assert.Equal(990 + 1440, shift.ProcessedShift_EndStandardTime);

            // A part from 09:45 to 10:30 lasts 45 minutes either way it is measured.
            var part = new ShiftPart { Start_Time = 945, End_Time = 1030 };
            Assert.Equal(45, part.ShiftPartDuration);
            Assert.Equal(45, part.ShiftPartDurationStandardTime);

            var employee = new Employee { Emp_Date = 14020315 };
            Assert.Equal(1402, employee.Emp_DateStandardDatePersian.Year);
            Assert.Equal(3, employee.Emp_DateStandardDatePersian.Month);
            Assert.Equal(15, employee.Emp_DateStandardDatePersian.Day);
        }
    }
}
