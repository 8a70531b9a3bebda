/*
 * Round-trips one enum value through DataContractSerializer and a memory stream, checking it
 * survives as a data contract.
 */
using System.IO;
using System.Runtime.Serialization;
using ServiceShared.Enums;
using Xunit;

namespace Dalnoro.Tests.ServiceSharedParts
{
    public class TrustOneErrorEnumTests
    {
        [Fact]
        public void ErrorCodeTravelsAsADataContract()
        {
            var serializer = new DataContractSerializer(typeof(TrustOneErrorEnum));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, TrustOneErrorEnum.PasswordError);
                // Rewinds the stream so the read starts at the written XML.
                stream.Position = 0;
                Assert.Equal(TrustOneErrorEnum.PasswordError, (TrustOneErrorEnum)serializer.ReadObject(stream));
            }
        }
    }
}
