using System;
using System.Runtime.InteropServices;
using System.Security;

namespace RalreTra.Controller.Helpers
{
    /// <summary>
    /// SecurestringHelper Class
    /// </summary>
    public static class SecureStringHelper
    {
        /// <summary>
        /// Convert a string object to a secured string
        /// </summary>
        /// <param name="unsecurePassword">The password in normal text</param>
        /// <returns>Secured String</returns>
        public static SecureString ConvertToSecureString(this string unsecurePassword)
        {
            if (unsecurePassword == null)
            {
                // The parameter name reported here is "password", not the argument's own name.
                throw new ArgumentNullException("password");
            }

            SecureString securePassword = new SecureString();

            //Create secure string type
            foreach (char passwordLetters in unsecurePassword)
            {
                // Characters are appended one at a time so the whole password is never held in a
                // second managed string here.
                securePassword.AppendChar(passwordLetters);
            }

            // Once read-only, the returned instance can no longer be changed by callers.
            securePassword.MakeReadOnly();

            return securePassword;
        }

        /// <summary>
        /// Convert a secure string object to a unsecured string
        /// </summary>
        /// <param name="securePassword">The secured package</param>
        /// <returns>A converted string type</returns>
        public static string ConvertToUnsecureString(this SecureString securePassword)
        {
            if (securePassword == null)
            {
                throw new ArgumentNullException("securePassword");
            }

            IntPtr unmanagedString = IntPtr.Zero;
            try
            {
                // The text is copied into unmanaged memory so it can be read out as an ordinary
                // string.
                unmanagedString = Marshal.SecureStringToGlobalAllocUnicode(securePassword);
                return Marshal.PtrToStringUni(unmanagedString);
            }
            finally
            {
                // The buffer is zeroed before it is freed, and this also runs when the copy
                // throws; the returned managed string still holds the plain text.
                Marshal.ZeroFreeGlobalAllocUnicode(unmanagedString);
            }
        }
    }
}
