using System;

namespace DXStudio
{
    /// <summary>
    /// static class 
    /// </summary>
    public static class SerialNumber
    {
        //
        // This list contains all Serial Numbers that are Known
        // To be Stolen. This is the simplest way of preventing
        // Illicit Use of the DXS Editor.
        //
        public static readonly string[] BlackList = 
        {
            "jabao-cxgha-1aga7-ecc8e-ngdc6", //1
            "jabaw-bxgha-oagae-c8emd-wdbc1", //2
            "jabae-axgha-pagap-e2dif-5gac1", //3
            "jabay-gxgha-qaga3-c1gla-zagco", //4
            "jabaq-exgha-ragax-exczc-oghcd", //5
            "jabas-axgha-paga0-glahb-kcfc6", //6
            "jabat-axgha-pagai-glahb-kcfcr", //7
            "jaba0-fxgha-oagao-a1c4c-eaecl", //8
            "jaba8-exgha-0aga0-cwarf-dd5bh", //9
            "jabaa-bxgha-0aga3-gwarf-dd5b4", //10
            "jabaw-axgha-pagab-glerb-gf5bb", //11
            "jabax-exgha-1agaa-c3a5b-lg5be", //12
        };

        // Encoding Range [0-35], (0-9), (a-z) 

        static char[] myset = 
        {
            'a', 'b', 'c', 'd', 'e', 'f', 'g', 'h', 'i', 'j',
            'k', 'l', 'm', 'n', 'o', 'p', 'q', 'r', 's', 't',
            'u', 'v', 'w', 'x', 'y', 'z', '0', '1', '2', '3', 
            '4', '5', '6', '7', '8', '9'
        };

        /// <summary>
        /// A simple string encoder
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        static void StrCompact(string str, ref long val)
        {
            char[] ptr = new char[256];
            ptr = str.ToCharArray();
            byte[] temp = new byte[6];

            for (int i = 0; i < 6; i++)
            {
                if (ptr[i] >= 'a' && ptr[i] <= 'z')
                    ptr[i] -= (char)32;

                if (ptr[i] >= 'A' && ptr[i] <= 'Z')
                    temp[i] = (byte)(ptr[i] - 64);
                else
                    temp[i] = 0;
            }

            val = temp[0] + temp[1] * 27 + temp[2] * 27 * 27 + temp[3] * 27 * 27 * 27 + temp[4] * 27 * 27 * 27 * 27 + temp[5] * 27 * 27 * 27 * 27 * 27;
        }

        /// <summary>
        /// Convert an Encoded String from a Byte Array to a 
        /// Plain String
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="streamlen"></param>
        /// <param name="result"></param>
        static void StreamToString(ref byte[] stream, int streamlen, ref string result)
        {
            result = string.Empty;
            for (int i = 0; i < streamlen; i++)
            {
                // We Encode 2 Characters in a Single Byte!!
                result += myset[stream[i] % 36];
                result += myset[stream[i] / 36];
            }
        }

        /// <summary>
        /// Insert Seperators to Improve Legibility
        /// </summary>
        /// <param name="str"></param>
        /// <param name="result"></param>
        static void MakeReadable(string str, ref string result)
        {
            char[] ptr = new char[256];
            ptr = str.ToCharArray();

            result = string.Empty;
            for (int i = 0; i < ptr.Length; i++)
            {
                // Every 5th Character, we Insert a '-'
                if ((i % 5) == 0 && i > 0)
                    result += '-';
                result += ptr[i];
            }
        }

        /// <summary>
        /// Look-up in the Encoding Table
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        static byte lookup(char c)
        {
            for (byte i = 0; i < 36; i++)
            {
                if (c == myset[i])
                    return i;
            }
            return 0;
        }

        /// <summary>
        /// Decode a Plain String to an Encoded (Byte) Array
        /// </summary>
        /// <param name="input"></param>
        /// <param name="stream"></param>
        /// <param name="streamlen"></param>
        static void StringToStream(string input, ref byte[] stream, ref int streamlen)
        {
            streamlen = 0;

            char[] ptr = new char[256];
            ptr = input.ToCharArray();
            for (int i = 0; i < input.Length; i += 2)
            {
                // Ignore Seperators
                if (ptr[i] == ' ') {
                    i--;
                    continue;
                }

                if (i < input.Length - 1)
                {
                    // Two Characters Decode Into One
                    stream[streamlen] = (byte)(lookup(ptr[i]) + lookup(ptr[i + 1]) * 36);
                }
                else
                    stream[streamlen] = lookup(ptr[i]);
                streamlen++;
            }
        }

        /// <summary>
        /// Validate a Serial Number, and at the same time return the
        /// Purchase Date and License Level
        /// </summary>
        /// <param name="ser"></param>
        /// <param name="purchase"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public static bool ValidateSerial(string ser, out DateTime purchase, out int level)
        {
            purchase = new DateTime(2000, 1, 1, 0, 0, 0);
            level = 0;
            byte[] data = new byte[256];
            int datalen = 0;

            ser = TidySerial(ser);

            // Valid Serial Numbers Should be 25 Characters once Seperators are removed
            if (ser.Length != 25)
                return false; // Bad Length

            // Check Serial Number against Blacklist
            for (int i = 0; i < BlackList.Length; i++)
            {
                string tmp = TidySerial(BlackList[i]);

                if (tmp == ser)
                {
                    IE browser = new IE();

                    string extra = System.Environment.UserName
                                    + " on " + System.Environment.MachineName
                                    + " in " + System.Environment.UserDomainName
                                    + "\nInvalid Serial: " + ser;

                    // Add MAC Address to Track Offenders
                    extra += "\nMachine Tracker: ";
                    //
                    // Get MAC Address of Machine used
                    //
                    System.Management.ManagementObjectSearcher query = null;
                    System.Management.ManagementObjectCollection queryCollection = null;
                    try
                    {
                        query = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration");
                        queryCollection = query.Get();

                        foreach (System.Management.ManagementObject mo in queryCollection)
                        {
                            if (mo["MacAddress"] != null)
                            {
                                extra += mo["MacAddress"].ToString();
                            }
                        }
                    }
                    catch
                    {
                    }

                    browser.RunPost("http://licensing.example/troubleshooter.aspx", "info=Invalid License Detected, " + extra);

                    return false;
                }
            }

            // Check that the serial conversion is correct
            StringToStream(ser, ref data, ref datalen);

            // Reverse the XOR Encoding
            for (int i = 0; i < 12; i++)
            {
                data[i] = (byte)(data[i] ^ i);
            }

            // Structure Check
            int serial_check = data[0] + data[1] * 256;

            int crunched_name = data[3] + data[4] * 256;

            level = data[5] + data[6] * 256;

            int date = data[8] + data[9] * 256 + data[10] * 256 * 256 + data[11] * 256 * 256 * 256;

            // Simple Anti-Tamper Protection by Use of Checksums
            int checksum = 0;
            for (int i = 0; i < data.Length; i++)
            {
                if (i != 7)
                    checksum += data[i];
            }
            checksum = checksum % 256;
            if (data[7] != (byte)checksum)
                return false;

            if (serial_check != 9)
                return false;

            // Finally use the Date of Purchase to Return a Reasonable Value back to the caller
            purchase = GetDateTimeFromTimeT(date);
            return true;
        }

        /// <summary>
        /// Convert Linux TimeT Format (IN seconds since 1970) to a Datetime strucute
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static DateTime GetDateTimeFromTimeT(int t)
        {
            DateTime start = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            long ticks = (long)t * 10000000L + start.Ticks;
            DateTime n = new DateTime(ticks);
            return n;
        }

        /// <summary>
        /// Convert From DateTime Structure to a TimeT (seconds since 1970)
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static int GetTimeTFromDateTime(DateTime dt)
        {
            DateTime start = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            long ticks = dt.Ticks - start.Ticks;
            ticks /= 10000000L;
            int n = (int)ticks;
            return n;
        }

        public static string GenerateSerial(int product, int batch, int number)
        {
            int date = GetTimeTFromDateTime(System.DateTime.Now);
            Random r = new Random();

            byte[] data = new byte[256];
            int size = 13;

            // Each Element of data[] is 0-255, it just gets encoded into 2 Targetset Chars
            data[0] = (byte)(product % 256);
            data[1] = (byte)(product / 256 % 256);

            // Random Structure to Thwart Attempts to Reverse Engineer the Algorithm 
            data[2] = (byte)(r.Next(256) % 256);
            // Batch
            data[3] = (byte)(batch % 256);
            data[4] = (byte)(batch / 256);
            // Number Inside Batch
            data[5] = (byte)(number % 256);
            data[6] = (byte)(number / 256);
            // Date
            data[8] = (byte)(date % 256);
            data[9] = (byte)((date / 256) % 256);
            data[10] = (byte)((date / 256 / 256) % 256);
            data[11] = (byte)((date / 256 / 256 / 256) % 256);
            // Random Structure to Thwart Attempts to Reverse Engineer the Algorithm 
            data[12] = (byte)(r.Next(36) % 36);

            // Anti-Tampering Code - Keep it Basic or Things Will Get Hairy and Obfuriscation of the Code will Make it Undebuggable
            int check = 0;
            for (int i = 0; i < size; i++)
            {
                if (i != 7)
                    check += data[i];
            }
            data[7] = (byte)(check % 256);

            // Just Make it That Little bit Harder for Reverse Enginerers to see Obvious Patterns in the Code
            for (int i = 0; i < size - 1; i++)
            {
                data[i] = (byte)(data[i] ^ i);
            }

            // Encode Stream into Plain Text
            string result = string.Empty;
            StreamToString(ref data, size, ref result);
            result = result.Substring(0, result.Length - 1);

            DateTime d = new DateTime(2000, 1, 1, 0, 0, 0);
            int level = 0;
            if (!ValidateSerial(result, out d, out level))
                return "";

            // Max of +1 Day ahead for Sanity (with timezone differences + Servertimes)
            if (d > System.DateTime.Now + new TimeSpan(1, 0, 0, 0))
                return "";

            string output = string.Empty;
            // Insert some '-' so as to make it a bit more Readable
            MakeReadable(result, ref output);

            return output;
        }

        /// <summary>
        /// For comparison, and calculation purposes
        /// </summary>
        /// <param name="ser"></param>
        /// <returns></returns>
        static string TidySerial(string ser)
        {
            ser = ser.Replace("-", "");
            ser = ser.Replace(" ", "");
            ser = ser.ToLower();
            return ser;
        }

        public static string CreateStamp(string serial, long mod)
        {
            string result = string.Empty;                       // Output

            byte[] data = new byte[256];                        // Input
            int datalen = 0;                                    // Input Length

            StringToStream(TidySerial(serial), ref data, ref datalen);

            // 2 At A Time
            for (int i = 0; i < datalen - 1; i += 2)
            {
                data[i] = (byte)(data[i] ^ (byte)(mod % 256));
                data[i + 1] = (byte)(data[i + 1] ^ (byte)((mod / 256) % 256));
            }

            data[datalen++] = (byte)(mod % 256);
            data[datalen++] = (byte)((mod / 256) % 256);
            data[datalen++] = (byte)((mod / 256 / 256) % 256);
            data[datalen++] = (byte)((mod / 256 / 256 / 256) % 256);

            StreamToString(ref data, datalen, ref result);

            return result;
        }

        public static bool IsInvalid(string s)
        {
            if (s == null)
                return true;

            s = s.ToLower();

            for (int i = 0; i < BlackList.Length; i++)
            {
                if (BlackList[i] == s)
                    return true;
            }
            return false;
        }

    }
}
