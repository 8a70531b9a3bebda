using System;
using System.Linq;
using System.Text;
using Dalnoro.Common;

namespace WorkFlows.Model
{
    /// <summary>
    /// Reads the WKF sign-in cookie that UC/Login.SetCookies (and 019's SecurityContext) write: the
    /// UTF-8 bytes of TripleDes.Encrypt("Dalnoro_{username}_{persian date}_{client ip}_{only workflow}_{emp no}"),
    /// joined by '_'. A cookie that does not read back in that form leaves every field empty, so its
    /// date never matches today's and nobody is taken in by it.
    /// </summary>
    public class DalnoroLoginInfo
    {
        private const string Prefix = "Dalnoro";

        public DalnoroLoginInfo(string cookieValue)
        {
            if (string.IsNullOrEmpty(cookieValue))
                return;
            byte[] bytes;
            try
            {
                bytes = cookieValue.Split('_').Select(byte.Parse).ToArray();
            }
            catch (FormatException)
            {
                return;
            }
            catch (OverflowException)
            {
                return;
            }
            string text = TripleDes.Decrypt(Encoding.UTF8.GetString(bytes));
            string[] parts = text.Split('_');
            int persianDate, empNo;
            if (parts.Length < 6 || parts[0] != Prefix
                || !int.TryParse(parts[parts.Length - 4], out persianDate)
                || !int.TryParse(parts[parts.Length - 1], out empNo))
                return;
            // A username may hold '_' itself: the fields after it are read from the end.
            Username = string.Join("_", parts, 1, parts.Length - 5);
            PersianDate = persianDate;
            ClientIp = parts[parts.Length - 3];
            string onlyWorkflow = parts[parts.Length - 2];
            IsOnlyWorkflow = onlyWorkflow == "1" || string.Equals(onlyWorkflow, bool.TrueString, StringComparison.OrdinalIgnoreCase);
            Emp_No = empNo;
        }

        public string Username { get; private set; }

        public int PersianDate { get; private set; }

        public string ClientIp { get; private set; }

        public bool IsOnlyWorkflow { get; private set; }

        public int Emp_No { get; private set; }
    }
}
