using System.Linq;
using System.Text.RegularExpressions;

namespace CameraController
{
    /// <summary>
    /// Input checks of the account and camera forms.
    /// </summary>
    static class FormatChecker
    {
        /// <summary>5 to 30 characters.</summary>
        public static bool IsValidUsername(string username)
        {
            return username != null && username.Length >= 5 && username.Length <= 30;
        }

        /// <summary>5 to 32 characters.</summary>
        public static bool IsValidPassword(string password)
        {
            return password != null && password.Length >= 5 && password.Length <= 32;
        }

        /// <summary>name@domain.tld, without spaces.</summary>
        public static bool IsValidEmail(string email)
        {
            return email != null && Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s.]+$");
        }

        /// <summary>Dotted IPv4: four numbers 0 to 255.</summary>
        public static bool IsValidIpAddress(string ip)
        {
            string[] parts = ip?.Split('.');
            return parts != null && parts.Length == 4 && parts.All(part =>
                part.Length >= 1 && part.Length <= 3 && part.All(c => c >= '0' && c <= '9') && int.Parse(part) <= 255);
        }

        /// <summary>A number 1 to 65535.</summary>
        public static bool IsValidPort(string port)
        {
            return port != null && port.Length >= 1 && port.Length <= 5 && port.All(c => c >= '0' && c <= '9')
                && int.Parse(port) >= 1 && int.Parse(port) <= 65535;
        }
    }
}
