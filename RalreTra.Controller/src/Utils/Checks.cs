using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;

namespace RalreTra.Controller.Utils
{
    public static class Checks
    {
		/// <summary>
		/// Size in characters of the window searched in image files: the head of a .swu file, or
		/// the tail of other files in ReadFromImageFile.
		/// </summary>
		private const int _searchLength = 300;

		/// <summary>
		/// Checks if a string has valid chars. alowed chars are:  a-z A-Z 0-9 ! " ' % & $ ^ * # + - = , . ; : \ / _ ~ | @ () <> [] {}
		/// </summary>
		public static bool AllowedChars(string value, bool spaceAllowed, bool emptyStringAllowed)
		{
            Regex rx;
            // The \x8 characters and line breaks are stripped before matching, so they pass
            // whatever the other flags say. A string made only of them counts as empty. A null
            // value throws here.
            string cleanStr = value.Replace("\x8", string.Empty);
            cleanStr = cleanStr.Replace("\n", string.Empty).Replace("\r", string.Empty);

			if (spaceAllowed) 
			{
                rx = new Regex(@"^[a-zA-Z0-9.,;!""'%#$&^~@*:+-=_/\\|()[\]{}<> ]+$");
			}
			else 
			{
                rx = new Regex(@"^[a-zA-Z0-9.,;!""'%#$&^~@*:+-=_/\\|()[\]{}<>]+$");
			}

            // Without emptyStringAllowed an empty string fails, because the pattern's + needs at
            // least one character.
            if ((string.IsNullOrEmpty(cleanStr) || cleanStr == "\x0") && emptyStringAllowed) return true;
            return rx.Match(cleanStr).Success;
		}

		/// <summary>
		/// Checks if a string has valid HEX chars. valid chars: A-F 0-9
		/// </summary>
		public static bool AllowedHEXChars(string value)
		{
			Regex rx;
			string cleanStr = value.Replace("\x8", string.Empty);
			rx = new Regex("^[a-fA-F0-9]+$", RegexOptions.Singleline);

			// Empty input, or a single \x0, is accepted unconditionally; "0aF9" passes the
			// pattern, while "0x1F" fails on the x.
			if (string.IsNullOrEmpty(cleanStr) || cleanStr == "\x0") return true;
			return rx.Match(cleanStr).Success;
		}

        /// <summary>
        /// Checks the strength (eg. length and complexity) of a password
        /// </summary>
        /// <param name="value">The password</param>
        /// <param name="minLength">Minimum length of password</param>
        /// <param name="numLower">Number of lower alphas</param>
        /// <param name="numUpper">Number of upper alphas</param>
        /// <param name="numDigits">Number of digits</param>
        /// <param name="numSpecial">Number of special chars (eg. !_%&/() )</param>
        /// <returns>True if password is strong enough otherwise false.</returns>
        public static bool PasswordStrength(string value, int minLength, int numLower, int numUpper, int numDigits, int numSpecial)
        {
            int lcount = 0;
            int ucount = 0;
            int dcount = 0;
            int scount = 0;
            // Length is checked first, so short passwords fail before any counting.
            if (value.Length < minLength) return false;

            // Every character lands in exactly one bucket. Anything that is not a lower-case
            // letter, upper-case letter or digit, spaces included, counts as special. Example:
            // "Ab1!x" gives 2 lower, 1 upper, 1 digit and 1 special, so it passes minimums of
            // 5,1,1,1,1.
            foreach (char c in value)
            {
                if (char.IsLower(c)) lcount++;
                else if (char.IsUpper(c)) ucount++;
                else if (char.IsDigit(c)) dcount++;
                else scount++;
            }

            if (lcount < numLower || ucount < numUpper || dcount < numDigits || scount < numSpecial) return false;

            return true;
        }

        /// <summary>
        /// Checks if a has valid norvidor hash format
        /// </summary>
        public static bool PasswordHash(string value)
        {
            // Accepts '!' followed by exactly 24 characters from the Base64 alphabet.
            Regex rx = new Regex(@"^![a-zA-Z0-9/+=]{24}$");
            return rx.Match(value).Success;
        }

        public static bool IsInBit(this uint val1, uint val2)
        {
            // True only when every bit of val2 is set in val1. Example: 0b1011 with 0b0011 is
            // true, and val2 = 0 is always true.
            return (val1 & val2) == val2;  
        }

        public static byte ValueInRange(this byte value, byte min, byte max, byte defaultValue)
        {
            // Bounds are inclusive; an out-of-range value is replaced by defaultValue, not
            // clamped.
            if (value < min || value > max) return defaultValue;
            return value;
        }

        public static uint ValueInRange(uint value, uint min, uint max, uint defaultValue)
        {
            if (value < min || value > max) return defaultValue;
            return value;
        }

        public static bool ColPosInHashtable(Hashtable ht, string colName, int colPos)
        {
            // The && stops a missing key from reaching the cast. A stored value that is not a
            // boxed int makes the cast throw.
            return ht.ContainsKey(colName) && (int)ht[colName] == colPos;
        }

        public static bool ColPosInArrayList(ArrayList al, string colName)
        {
            // ArrayList.IndexOf compares with Equals, so this is an exact, case-sensitive string
            // match.
            return al.IndexOf(colName) >= 0;
        }

        public static bool IsIpAddress(this string ipaddr)
        {
            try
            {
                // The result is discarded; any exception thrown by Converter.IPAddress2Number is
                // taken to mean the text is not an address.
                Converter.IPAddress2Number(ipaddr);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool IsMacAddress(this string macAddr)
        {
            // A 12-character form is first passed through Converter.MacAddrWithColon so it can
            // meet the colon-separated pattern.
            if (macAddr.Length == 12)
            {
                macAddr = Converter.MacAddrWithColon(macAddr);
            }
            // Regex.IsMatch searches rather than anchors, so a match anywhere in the string is
            // enough. The \b requires the final pair to end at a word boundary.
            return Regex.IsMatch(macAddr, @"(([a-f]|[0-9]|[A-F]){2}\:){5}([a-f]|[0-9]|[A-F]){2}\b");
        }

        /// <summary>
        /// Check if firmware file firmware version is higher than switch firmware version
        /// </summary>
        public static bool FirmwareUpdateNecessary(string switchFirmwareVersion, string fileFirmwareVersion)
        {
            // This is a plain culture-sensitive string comparison after upper-casing. Example:
            // file "V5.02b" against switch "V5.01A" gives true.
            return (fileFirmwareVersion.ToUpper().CompareTo(switchFirmwareVersion.ToUpper()) > 0);
        }

        /// <summary>
        /// Check the image for product and firmware version
        /// </summary>
        public static bool VerifyFirmware(string imageName, string firmwareVersion)
        {
            string searchString = firmwareVersion;
            string searchHWVersion = string.Empty;
            string searchFamily = string.Empty;
            string searchFamily2 = string.Empty;
            bool checkSecund = false;
		
			//Special verify request for *.swu
			if (Path.GetExtension(imageName) == ".swu")
			{
				try
				{
					// Example: "HW1-F05-P03-ABC-V5.02A" yields version = "V5.02A",
					// hardware-compatibility: [ "05" ] (from F05 lower-cased without f) and
					// firmware-base-name = "HW1-F05-P03-ABC-". An input with fewer than two parts
					// throws on index 1 and falls back to the plain version search.
					string[] firmwareVersions = firmwareVersion.Split('-');
					searchString = "version = \"" + firmwareVersions[firmwareVersions.Length - 1] + "\"";
					searchHWVersion = "hardware-compatibility: [ \"" + firmwareVersions[1].ToLower().Replace("f", string.Empty) + "\" ]";
					searchFamily = "firmware-base-name = \"" + firmwareVersion.Substring(0, firmwareVersion.LastIndexOf('-') + 1) + "\"";
                    searchFamily2 = "firmware-base-name = ";
					checkSecund = true;
				}
				catch
				{
					// In this fallback, checkSecund stays false, so the whole file is read.
					// Clearing searchFamily disables the base-name check.
					searchString = firmwareVersion;
					searchHWVersion = string.Empty;
					searchFamily = string.Empty;
				}
			}

            FileStream imageFile = null;
            BinaryReader imageReader = null;
            try
            {
                imageFile = new FileStream(imageName, FileMode.Open, FileAccess.Read);
                imageReader = new BinaryReader(imageFile);
					int readLength;
					// For other files, the byte length goes through int.Parse. Lengths beyond int
					// range throw and end in the catch, returning false.
					if (checkSecund) readLength = _searchLength;
					else readLength = int.Parse(imageReader.BaseStream.Length.ToString());

                StringBuilder firmwareContents = new StringBuilder(readLength);
                //read in 300 chars for a swu file and checks if search string is in it
                //read complete file for all other extensions
                firmwareContents.Append(imageReader.ReadChars(readLength));
                imageReader.Close();
                imageFile.Close();

                // The image fails if the version text is missing, or if the hardware text is
                // required and missing. It also fails when a base-name line is present but differs
                // from the expected one. A header with no firmware-base-name line passes the
                // family test.
                if (firmwareContents.ToString().IndexOf(searchString, StringComparison.InvariantCultureIgnoreCase) == -1 ||  (
                    !string.IsNullOrEmpty(searchHWVersion) && firmwareContents.ToString().IndexOf(searchHWVersion, StringComparison.InvariantCultureIgnoreCase) == -1) ||
                    (!string.IsNullOrEmpty(searchFamily) && firmwareContents.ToString().IndexOf(searchFamily2, StringComparison.InvariantCultureIgnoreCase) != -1 && firmwareContents.ToString().IndexOf(searchFamily, StringComparison.InvariantCultureIgnoreCase) == -1))
                {
                    firmwareContents = null;
                    return false;
                }
                firmwareContents = null;
            }
            catch
            {
                // Any error, from opening, reading or the .swu parsing above, closes what was
                // opened and reports the image as not verified.
                if (imageReader != null) imageReader.Close();
                if (imageFile != null) imageFile.Close();
                return false;
            }
            return true;
			
        }


        /// <summary>
        /// Constant string pattern search within firmware file for firmware version
        /// *.swu - search pattern is "version = "V0.00x"";
        /// </summary>
        public static string ReadFirmwareVersionFromImageFile(string imageName)
        {
            // Matches text such as "V5.02a": V, one digit, a dot, two digits and one or two
            // letters, in any case.
            Regex rx = new Regex(@"V[0-9]{1}\.[0-9]{2}[a-z]{1,2}", RegexOptions.IgnoreCase);
            return (ReadFromImageFile(imageName, rx));
        }

        public static string ReadFirmwareFamilyFromImageFile(string imageName)
        {
            Regex rx;
            if (Path.GetExtension(imageName) == ".swu")
            {
                // A .swu header carries the family as [ "05" ]; other images embed it as -F05-.
                // Both reduce to "F05" below.
                rx = new Regex(@"\[ ""[0-9]{2}"" ]", RegexOptions.IgnoreCase);
            }
            else
            {
                rx = new Regex(@"-F[0-9]{2}-", RegexOptions.IgnoreCase); 
            }
            string family = ReadFromImageFile(imageName, rx);
            rx = new Regex(@"[0-9]{2}", RegexOptions.IgnoreCase);
            Match m = rx.Match(family);
            // When ReadFromImageFile found nothing, family is empty, the match fails and the empty
            // string is returned.
            if (m.Success) family = "F" + m.Value;
            return (family);
        }

        public static string ReadFullMgmtFirmwareFromImageFile(string imageName)
        {
            Regex rx;
            if (Path.GetExtension(imageName) == ".swu")
            {
                rx = new Regex(@"hw[0-9]{1}-f[0-9]{2}-p[0-9]{2}-[a-z]*-", RegexOptions.IgnoreCase);
                // The product prefix (e.g. "hw1-f05-p03-abc-") and the version (e.g. "V5.02a") are
                // found separately and joined. This reads the file twice, and if one part is
                // missing only the other is returned.
                string product = ReadFromImageFile(imageName, rx);
                string version = ReadFirmwareVersionFromImageFile(imageName);
                return (product + version);
            }
            else
            {
                rx = new Regex(@"hw[0-9]{1}-f[0-9]{2}-p[0-9]{2}-[a-z]*-V[0-9]{1}\.[0-9]{2}[a-z]{1,2}", RegexOptions.IgnoreCase);
                return (ReadFromImageFile(imageName, rx));
            }
        }

        private static string ReadFromImageFile(string imageName, Regex regex)
        {
            FileStream imageFile = null;
            BinaryReader imageReader = null;
            string retval = string.Empty;
            try
            {
                imageFile = new FileStream(imageName, FileMode.Open, FileAccess.Read);
                imageReader = new BinaryReader(imageFile);
                int searchLength = _searchLength;
                int readLength = int.Parse(imageReader.BaseStream.Length.ToString());

                StringBuilder firmwareContents = new StringBuilder(readLength);
                //read complete file; search the first 300 chars for a swu file
                //and the last 300 chars for all other extensions
                firmwareContents.Append(imageReader.ReadChars(readLength));
                imageReader.Close();
                imageFile.Close();
                Match m;
                // For .swu the first 300 characters are searched, otherwise the last 300. With a
                // file shorter than 300 characters, both Match calls get an out-of-range argument
                // and throw, so the catch returns an empty string.
                if (Path.GetExtension(imageName) == ".swu") m = regex.Match(firmwareContents.ToString(), 0, searchLength);
                else m = regex.Match(firmwareContents.ToString(), firmwareContents.ToString().Length - searchLength);

                if (m.Success) retval = m.Value;
                firmwareContents = null;
            }
            catch (Exception)
            {
                if (imageReader != null) imageReader.Close();
                if (imageFile != null) imageFile.Close();
            }
            return retval;
        }

        public static bool CheckOldPutty(string switchFirmwareVersion)
        {
            if (string.IsNullOrEmpty(switchFirmwareVersion)) return false;
            char splitter = '-';
            try
            {
                // A '/' anywhere switches the separator, so the last '/'-separated part is
                // examined instead.
                if (switchFirmwareVersion.Contains("/")) splitter = '/';
                string[] arr = switchFirmwareVersion.ToUpper().Replace("V", string.Empty).Replace(".", string.Empty).Split(splitter);
                // Example: "V5.01a" becomes "501A", whose first three characters compare equal to
                // "501", giving true. "HW1-F05-V5.02A" ends in "502A", giving false. A last part
                // shorter than three characters makes Substring throw, which returns false.
                if (arr[arr.Length - 1].Substring(0, 3).CompareTo("501") < 1) return true;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Checks if retrying the firmware is really useful. If username/password or wrong firmware is the error-string, all following retrys are not made.
        /// </summary>
        /// <returns> true - is statisfied, false - retrying necessary </returns>
        public static bool IsNoRetryError(string errorMessage)
        {
            //try to match the following supplied errormessages; after updating firmware in case of the following messages, no updating is made
            if (errorMessage.ToLower().Contains("username/password"))
                return true;
            // Matching is case-insensitive through ToLower. This test also covers every message
            // the "username/password" test catches. A null message throws.
            if (errorMessage.ToLower().Contains("name/password"))
                return true;
            if (errorMessage.ToLower().Contains("wrong firmware"))
                return true;
            if (errorMessage.ToLower().Contains("wrong file name"))
                return true;
            if (errorMessage.ToLower().Contains("CLI Script Configuration not set".ToLower()) 
                || errorMessage.ToLower().Contains("Customer Default Configuration not set".ToLower()) 
                || errorMessage.ToLower().Contains("Customer Reboot Configuration not set".ToLower()))
                return true;
            return false;
        }

        public static bool MACAdressesIdentical(this string mac1, string mac2)
        {
            if (string.IsNullOrEmpty(mac1) || string.IsNullOrEmpty(mac2)) return false;
            // Both values must pass IsMacAddress, and only ":MC" is stripped before the upper-case
            // comparison. The comparison uses the strings as given, so a 12-character form and its
            // colon form do not compare equal.
            return IsMacAddress(mac1) && IsMacAddress(mac2) && string.Equals(mac1.ToUpper().Replace(":MC",string.Empty), mac2.ToUpper().Replace(":MC", string.Empty));
        }

        public static bool IsEmptyIPAddress(this IPAddress ipAddress)
        {
            return (ipAddress.ToString() == IPAddress.Any.ToString() || ipAddress.ToString() == IPAddress.IPv6Any.ToString());
        }

        public static bool IsEmptyOrInvalidIPAddress(this string ipAddress)
        {
            IPAddress ip;
            // Null, empty and unparsable text all count as empty or invalid, and so do parsed
            // unspecified addresses.
            if (string.IsNullOrEmpty(ipAddress) || !IPAddress.TryParse(ipAddress, out ip)) return true;
            return IsEmptyIPAddress(ip); ;
        }

    }
}
