using System.Linq;
using System.Text;
using Dalnoro.Common;
using WorkFlows.Model;
using WorkFlows.Tools;
using Xunit;

namespace WorkFlows.Web.Tests
{
    public class LoginCookieTests
    {
        /// <summary>The WKF value as UC/Login.SetCookies writes it (its HttpCookie needs a site config Mono lacks in a test).</summary>
        private static string Cookie(string username, int empNo)
        {
            // Fields are joined by underscores, and the whole text is encrypted.
            var hasInfo = TripleDes.Encrypt(string.Format("Dalnoro_{0}_{1}_{2}_{3}_{4}", username, ShDate.CurrentDateInt(), "127.0.0.1", false, empNo));
            // The cipher text's UTF-8 bytes are written as decimal numbers joined by underscores.
            return string.Join("_", Encoding.UTF8.GetBytes(hasInfo).Select(c => c.ToString()));
        }

        [Fact]
        public void TheSignInCookieReadsBackAndATamperedOneSignsNobodyIn()
        {
            var info = new DalnoroLoginInfo(Cookie("ali_r", 42));
            Assert.Equal("ali_r", info.Username);
            Assert.Equal(42, info.Emp_No);
            Assert.Equal(ShDate.CurrentDateInt(), info.PersianDate);
            Assert.Equal("127.0.0.1", info.ClientIp);
            Assert.False(info.IsOnlyWorkflow);

            var bytes = Cookie("ali_r", 42).Split('_');
            // Switches one byte between 65 and 66, so the cipher text always changes. The result
            // must sign nobody in.
            bytes[3] = bytes[3] == "65" ? "66" : "65";
            var tampered = new DalnoroLoginInfo(string.Join("_", bytes));
            Assert.NotEqual(ShDate.CurrentDateInt(), tampered.PersianDate);
            Assert.Null(tampered.Username);
        }
    }
}
