using System;
using System.ComponentModel;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Common.ExtentionsAndUtilities;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Xunit;

namespace Dalnoro.Tests.Common
{
    public class CommonHelpersTests
    {
        [Fact]
        public void TripleDesRoundTripsAndReportsBadInput()
        {
            var secret = "Server=localhost;Password=p@ss";
            var encrypted = TripleDes.Encrypt(secret);
            Assert.NotEqual(secret, encrypted);
            Assert.Equal(secret, TripleDes.Decrypt(encrypted));
            // Input that is only whitespace gives null, not ciphertext.
            Assert.Null(TripleDes.Encrypt("   "));
            // A decrypt failure comes back as text ending in the input, not as an exception.
            Assert.EndsWith("##not base64!", TripleDes.Decrypt("not base64!"));
        }

        [Fact]
        public void EnumItemsAreNamedByTheirWebExpositorResource()
        {
            var items = EnumHelper.GetEnumItemsValues(typeof(EntityTypeEnumeration));
            // The item text is the WebExpositor resource id, which is spelled differently from the
            // member ParmFile.
            Assert.Equal("ParamFile", items.Single(i => i.Key == 6).Value);
            Assert.Equal("ParamFile", EnumHelper.GetEnumItemValue(typeof(EntityTypeEnumeration), EntityTypeEnumeration.ParmFile).Value);
            Assert.Equal("ParamFile", EntityTypeEnumeration.ParmFile.GetAttribute<WebExpositorAttribute>().ResourceId);
            // HasAllFlags holds when the first value contains every bit of the second, so swapping
            // the arguments changes the result.
            Assert.True(EnumHelper.HasAllFlags(ApplicationEnum.WebAndWindowsDalnoro, ApplicationEnum.WebDalnoro));
            Assert.False(EnumHelper.HasAllFlags(ApplicationEnum.WebDalnoro, ApplicationEnum.WebAndWindowsDalnoro));
        }

        private class Settings
        {
            /// <summary>
            /// The default is a string and Port is an int, so GetNewInstance must convert it.
            /// </summary>
            [DefaultValue("15")]
            public int Port { get; set; }

            /// <summary>
            /// The int 1 becomes the nullable enum's Monday.
            /// </summary>
            [DefaultValue(1)]
            public DayOfWeek? Day { get; set; }

            public string Name { get; set; }
        }

        [Fact]
        public void NewInstancesTakeConvertedDefaultsAndStringsAreTrimmed()
        {
            var settings = ReflectionHelper.GetNewInstance<Settings>();
            Assert.Equal(15, settings.Port);
            Assert.Equal(DayOfWeek.Monday, settings.Day);

            settings.Name = "  Ali ";
            // On these values the call trims surrounding spaces and turns null into an empty
            // string.
            ReflectionHelper.RemoveRedundantLeftZeroesFromAllStringProperties(settings);
            Assert.Equal("Ali", settings.Name);
            settings.Name = null;
            ReflectionHelper.RemoveRedundantLeftZeroesFromAllStringProperties(settings);
            Assert.Equal(string.Empty, settings.Name);
        }

        [Fact]
        public void PersianDateTextAndNumberGiveTheSameDay()
        {
            var fromText = "1402/01/01".ToPersianDateTime();
            var fromNumber = 14020101.ToPersianDateTime();
            Assert.Equal(new DateTime(2023, 3, 21), fromText.ToDateTime());
            Assert.Equal(fromNumber, fromText);
            // The later date is the receiver, and the difference comes out as a positive 30.
            Assert.Equal(30, fromNumber.AddDays(30).GetTotalDayDifference(fromNumber));
        }
    }
}
