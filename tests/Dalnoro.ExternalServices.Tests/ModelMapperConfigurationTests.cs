using AutoMapper;
using Dalnoro.ExternalServices.Assets.AutoMapper;
using Dalnoro.ExternalServices.Models;
using Dalnoro.SharedConcepts.Dto;
using Xunit;

namespace Dalnoro.ExternalServices.Tests
{
    /// <summary>
    /// The mapper as Global.asax.cs builds it from ModelMapperConfiguration carries the renamed
    /// members of a leave record both ways.
    /// </summary>
    public class ModelMapperConfigurationTests
    {
        [Fact]
        public void MorMamRecordTravelsBothWaysUnderTheModelNames()
        {
            var mapper = new MapperConfiguration(cfg => { cfg.AddProfile<ModelMapperConfiguration>(); }).CreateMapper();

            // Emp_No, S_Date, E_Date, Inc_Type and Babat arrive as EmployeeNumber, StartDate,
            // EndDate, IncType and Description.
            var model = mapper.Map<DtoMor_Mam, MorMamModel>(new DtoMor_Mam { Emp_No = 12, S_Date = 14030101, E_Date = 14030103, Inc_Type = 2, Babat = "سفر" });
            Assert.Equal(new object[] { 12, 14030101, (int?)14030103, (short)2, "سفر" },
                new object[] { model.EmployeeNumber, model.StartDate, model.EndDate, model.IncType, model.Description });

            var back = mapper.Map<MorMamModel, DtoMor_Mam>(model);
            // The casts to int? and short? only mirror the DTO's member types: a boxed non-null
            // nullable is a plain int or short, so Equal compares like with like.
            Assert.Equal(new object[] { 12, 14030101, (int?)14030103, (short?)2, "سفر" },
                new object[] { back.Emp_No, back.S_Date, back.E_Date, back.Inc_Type, back.Babat });
        }
    }
}
