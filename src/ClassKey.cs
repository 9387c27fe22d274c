/*
 * Implements a licence check. A 24-character key, with dashes ignored, is decoded against a
 * character alphabet into an expiry date. That date and a day limit are stored under HKCU,
 * encrypted with DPAPI for the current user, under a value named from the assembly GUID. When no
 * value is stored yet, checkActivated writes a trial expiry, reads the stored value back and sets
 * the static activated flag and keyStruct. Failure is signalled by keyStructErrorValue (ok false,
 * numeric fields -1), while keyStructInitValue is the neutral starting value.
 */
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace easyinvert
{
    class ClassKey
    {
        const string keyChars = "MEJYBRFXKHAUPDCZNGLT";
        const ulong divider = 103;
        const int offsetIndex = 3;
        const int keyLenght = 24;
        const int reverseValue = 99;
        const int value2000 = 2000;
        const int dataOffset = 10;
        const string separate = "-";
        const string registryPath = @"SOFTWARE\Pridevex";

        public static bool activated = false;
        public static KeyStruct keyStruct = keyStructInitValue();
        public static TimeSpan sharewareDays = new TimeSpan(31, 0, 0, 0);
        public const int maxDays = 1500;
        /// <summary>
        /// Cache for getAppId, filled on first call.
        /// </summary>
        static string currentId = "";

        // do not activate or delete before this date
        static DateTime minDateTime = new DateTime(2022, 7, 15);

        private static KeyStruct keyStructErrorValue()
        {
            KeyStruct keyStruct;
            keyStruct.keyGeneration = -1;
            keyStruct.remainingDays = -1;
            keyStruct.softwareNumber = -1;
            keyStruct.keyString = "";
            keyStruct.expiryDate = DateTime.MinValue;
            keyStruct.ok = false;
            keyStruct.keyMaxDays = -1;

            return keyStruct;
        }
        public static KeyStruct keyStructInitValue()
        {
            KeyStruct keyStruct;
            keyStruct.keyGeneration = 0;
            keyStruct.remainingDays = 0;
            keyStruct.softwareNumber = 0;
            keyStruct.keyString = "";
            keyStruct.expiryDate = DateTime.Now;
            keyStruct.ok = true;
            keyStruct.keyMaxDays = 0;

            return keyStruct;
        }

        /// <summary>
        /// Decodes keyStruct.keyString. It returns the error struct when the length is wrong, the
        /// checksum fails, the date cannot be built, or the expiry is not between 0 and maxDays
        /// days ahead. Any exception also yields the error struct.
        /// </summary>
        public static KeyStruct Get(KeyStruct keyStruct)
        {
            try
            {
                keyStruct.keyString = keyStruct.keyString.Replace(separate, "");
                if (keyStruct.keyString.Length != keyLenght)
                    return keyStructErrorValue();

                // The character at position 3 sets a rotation offset. Each decoded alphabet index
                // is shifted back by this offset and wrapped by the alphabet length of 20.
                int offset = keyChars.IndexOf(keyStruct.keyString[offsetIndex]);
                StringBuilder stringA = new StringBuilder();
                StringBuilder stringB = new StringBuilder();
                // Walks the even positions. Each even character adds a decoded number to stringB.
                // From position 4 on, the following odd character, shifted further by dataOffset,
                // adds a number to stringA; positions 0 and 2 add 0 to stringA. Values of 10 or
                // more append two digits, so stringA indices count digits, not key characters.
                for (int index = 0; index < keyLenght; index += 2)
                {
                    char c = keyStruct.keyString[index];
                    int valueInArray = keyChars.IndexOf(c) - offset;
                    if (valueInArray < 0) valueInArray += keyChars.Length;
                    stringB.Append(valueInArray);
                    if (index > offsetIndex)
                    {
                        c = keyStruct.keyString[index + 1];
                        valueInArray = keyChars.IndexOf(c) - offset - dataOffset;
                        if (valueInArray < 0) valueInArray += keyChars.Length;
                    }
                    else
                        valueInArray = 0;
                    stringA.Append(valueInArray);
                }
                // The digits in stringB, joined, must be a multiple of divider. Twelve values can
                // produce up to 24 digits, which is beyond ulong range; ToUInt64 then throws, and
                // the catch turns that into the error struct.
                if (Convert.ToUInt64(stringB.ToString()) % divider != 0)
                    return keyStructErrorValue();

                // Fields are read as two-digit pairs of stringA digits: 2-3 give the generation,
                // 4-5 are subtracted from reverseValue, and 6-11 give the year after 2000, the
                // month and the day. An impossible month or day makes DateTime throw, which ends
                // in the catch.
                keyStruct.keyGeneration = getIntValue(stringA[2], stringA[3]);
                keyStruct.softwareNumber = reverseValue - getIntValue(stringA[4], stringA[5]);

                // Expiry date:
                int year = getIntValue(stringA[6], stringA[7]);
                int month = getIntValue(stringA[8], stringA[9]);
                int day = getIntValue(stringA[dataOffset], stringA[11]);
                keyStruct.expiryDate = new DateTime((value2000 + year), month, day);

                // remainingDays check:
                TimeSpan difference = keyStruct.expiryDate - DateTime.Now;
                int remainingDays = difference.Days;
                // TimeSpan.Days truncates, so an expiry later today gives 0 and passes.
                // remainingDaysCorrection then adds one for any positive remainder. Example: 2
                // days 6 hours left gives 2, corrected to 3.
                if (remainingDays > maxDays || remainingDays < 0)
                    keyStruct = keyStructErrorValue();
                else
                {
                    keyStruct.remainingDays = remainingDays;
                    keyStruct = remainingDaysCorrection(keyStruct);
                }
            }
            catch
            {
                keyStruct = keyStructErrorValue();
            }

            return keyStruct;
        }

        private static KeyStruct remainingDaysCorrection(KeyStruct keyStruct)
        {
            TimeSpan difference = keyStruct.expiryDate - DateTime.Now;
            if (difference > new TimeSpan(0, 0, 0, 0))
                keyStruct.remainingDays++;

            return keyStruct;
        }

        private static int getIntValue(char char0, char char1)
        {
            return Convert.ToInt32(char0.ToString() + char1.ToString());
        }

        /// <summary>
        /// Reverses writeExpiryDate. It reads the binary value, decrypts it with DPAPI for the same
        /// Windows user and splits it on "-" into year, month, day and the day limit. A missing
        /// value reaches Unprotect as null and throws, so it ends as the error struct.
        /// </summary>
        public static KeyStruct readExpiryDate()
        {
            KeyStruct keyStruct = keyStructInitValue();
            // read from registry
            try
            {
                RegistryKey objRegistryKey = Registry.CurrentUser.CreateSubKey(registryPath);
                byte[] registeredValue = (byte[])objRegistryKey.GetValue(getAppId());
                objRegistryKey.Close();

                byte[] data = ProtectedData.Unprotect(registeredValue, null, DataProtectionScope.CurrentUser);

                string[] strings = Encoding.Unicode.GetString(data).Split(separate[0]);
                int year = Convert.ToInt32(strings[0]);
                int month = Convert.ToInt32(strings[1]);
                int day = Convert.ToInt32(strings[2]);
                keyStruct.expiryDate = new DateTime(year, month, day);
                keyStruct.remainingDays = (keyStruct.expiryDate - DateTime.Now).Days;
                keyStruct.keyMaxDays = Convert.ToInt32(strings[3]);
                // For a past expiry the error struct still goes through remainingDaysCorrection.
                // Its expiryDate of DateTime.MinValue minus now is negative, so remainingDays
                // stays -1.
                if (keyStruct.remainingDays < 0)
                    keyStruct = keyStructErrorValue();
                keyStruct = remainingDaysCorrection(keyStruct);
            }
            catch { keyStruct = keyStructErrorValue(); }

            return keyStruct;
        }

        /// <summary>
        /// Validates the key with Get and stores only its expiry, with the 1500-day cap; the trial
        /// stores a cap of 31. Returns false for an invalid key or a failed write.
        /// </summary>
        public static bool writeKeyToRegistry(string key)
        {
            KeyStruct keyStruct = keyStructInitValue();
            keyStruct.keyString = key;
            keyStruct = Get(keyStruct);
            if (keyStruct.ok)
                keyStruct.ok = writeExpiryDate(keyStruct.expiryDate, maxDays);
            else
                keyStruct = keyStructErrorValue();

            return keyStruct.ok;
        }

        /// <summary>
        /// Stores "year-month-day-limit" as UTF-16 bytes encrypted with DPAPI. Month and day are
        /// not zero-padded, so month 3, day 7 and limit 31 appear as "-3-7-31" after the year. The
        /// parameter hides the class constant of the same name.
        /// </summary>
        public static bool writeExpiryDate(DateTime dateTime, int maxDays)
        {
            bool ok = true;

            try
            {
                StringBuilder builder = new StringBuilder();
                builder.Append(dateTime.Year);
                builder.Append(separate);
                builder.Append(dateTime.Month);
                builder.Append(separate);
                builder.Append(dateTime.Day);
                builder.Append(separate);
                builder.Append(maxDays.ToString());

                byte[] data = ProtectedData.Protect(Encoding.Unicode.GetBytes(builder.ToString()), null, DataProtectionScope.CurrentUser);

                RegistryKey objRegistryKey = Registry.CurrentUser.CreateSubKey(registryPath);
                objRegistryKey.SetValue(getAppId(), data, RegistryValueKind.Binary);
                objRegistryKey.Close();
            }
            catch { ok = false; }

            return ok;
        }

        /// <summary>
        /// Uses the assembly's GuidAttribute, upper-cased. If the attribute is absent, the null
        /// result throws and the product name is used instead. Either way the result is cached in
        /// currentId.
        /// </summary>
        private static string getAppId()
        {
            if (string.IsNullOrWhiteSpace(currentId))
            {
                try
                {
                    currentId = Assembly.GetExecutingAssembly().GetCustomAttribute<GuidAttribute>().Value.ToUpper();
                }
                catch
                {
                    currentId = Application.ProductName;
                }
            }

            return currentId;
        }

        /// <summary>
        /// When no value is stored, it writes a trial expiry sharewareDays ahead with a limit of
        /// 31. Before minDateTime it writes DateTime.MinValue instead and returns false. It then
        /// returns false when remainingDays is 0 or less, or above the stored limit. These early
        /// returns leave activated and keyStruct unchanged. Example: a fresh trial reads 30 days
        /// and some hours, which is corrected to 31; that is not above 31, so it passes.
        /// </summary>
        public static bool checkActivated()
        {
            bool ok = true;
            KeyStruct keyStruct = keyStructInitValue();

            bool isMinDateTime = minDateTime > DateTime.Now;

            try
            {
                if (Registry.CurrentUser.CreateSubKey(registryPath).GetValue(getAppId()) == null)
                {
                    DateTime useDateTime = DateTime.Now + sharewareDays;
                    if (isMinDateTime)
                        useDateTime = DateTime.MinValue;
                    writeExpiryDate(useDateTime, (int)sharewareDays.Days);
                }

                if (isMinDateTime)
                    return false;

                keyStruct = readExpiryDate();
                if (keyStruct.remainingDays <= 0)
                    return false;

                if ((keyStruct.remainingDays) > keyStruct.keyMaxDays)
                    return false;
            }
            catch { ok = false; }

            activated = ok;
            if (ok)
                ClassKey.keyStruct = keyStruct;
            return ok;
        }

    }
}
