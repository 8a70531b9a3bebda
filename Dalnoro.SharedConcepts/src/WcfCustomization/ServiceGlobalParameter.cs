/*
 * Holds per-request values (cloud id, user name, client IP, user serial, request date, application
 * type) next to the constant names used for them. The == and != operators defer to Equals, while
 * GetHashCode uses only UserSerial, Username and ApplicationType.
 */
using System;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.WcfCustomization
{
    public class ServiceGlobalParameter
    {
        public const string ParameterNameApplicationType = "ApplicationType";
        public const string ParameterNameUserSerial = "UserSerial";
        public const string ParameterNameUsername = "Username";
        public const string ParameterNameCloudId = "CloudId";
        public const string ParameterNamespace = "http://www.timeattendance-vendor.example/";
        public const string ParameterNameClientIp = "ClientIp";

        public string CloudId;
        public string Username;
        public string ClientIp;
        public Guid? UserSerial;
        public DateTime RequestDate;
        public ApplicationEnum? ApplicationType;

        public static bool operator ==(ServiceGlobalParameter x, ServiceGlobalParameter y)
        {
            // Casting to object avoids calling this == overload again; a null left side equals
            // only a null right side.
            return (object)x == null ? (object)y == null : x.Equals(y);
        }

        public static bool operator !=(ServiceGlobalParameter x, ServiceGlobalParameter y)
        {
            return !(x == y);
        }

        public override int GetHashCode()
        {
            // An empty nullable hashes to 0, so with all three fields null the result is 0.
            var result = UserSerial.GetHashCode();
            // Multiplication binds tighter than XOR, so this is (result*397) ^ hash.
            result = result*397 ^ (Username == null ? 0 : Username.GetHashCode());
            result = result*397 ^ ApplicationType.GetHashCode();

            return result;
        }
    }
}
