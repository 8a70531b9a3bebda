namespace ServiceShared.WebApi
{
    using System;
    using System.Text;

    /// <summary>
    /// Formats a service message for an HTTP response header
    /// </summary>
    public class ServiceMessageFormatter
    {
        /// <summary>
        /// A header value holds one line of printable ASCII, so any other character is percent-encoded.
        /// </summary>
        /// <param name="message">The message.</param>
        public string FormatResponseMessageString(string message)
        {
            if (string.IsNullOrEmpty(message))
                return string.Empty;

            var formatted = new StringBuilder(message.Length);
            foreach (var character in message)
            {
                if (character >= ' ' && character <= '~')
                    formatted.Append(character);
                else
                    formatted.Append(Uri.EscapeDataString(character.ToString()));
            }

            return formatted.ToString();
        }
    }
}
