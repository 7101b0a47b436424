using System.Runtime.InteropServices;
using System.Security;

namespace RalreTra.Common.Helper
{
    /// <summary>
    /// Reads the text of a SecureString, e.g. the password of a WPF PasswordBox.
    /// </summary>
    public static class SecureStringHandling
    {
        public static string ConvertToUnsecureString(SecureString secureString)
        {
            var pointer = Marshal.SecureStringToGlobalAllocUnicode(secureString);
            try
            {
                return Marshal.PtrToStringUni(pointer);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(pointer);
            }
        }
    }
}
