/*
 * Converts path separators and converts strings between UTF-16 and UTF-8 through the Windows
 * code-page API. It also joins and splits comma-separated string vectors for the process
 * controller client. The array methods apply the single-string methods to each element in order
 * and return new arrays of the same length.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using Bramevo.ProcessController.ClientCS;

namespace SolnoLio
{
    public class StringParser
    {
        public StringParser() { }

        /// <summary>
        /// Used twice for each conversion: first with no buffer to get the required size, then to
        /// do the actual conversion.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern int WideCharToMultiByte(UInt32 CodePage, UInt32 dwFlags,
           [MarshalAs(UnmanagedType.LPWStr)] string lpWideCharStr, int cchWideChar,
           [MarshalAs(UnmanagedType.LPStr), Out]StringBuilder lpMultiByteStr, int cbMultiByte,
           IntPtr lpDefaultChar, IntPtr lpUsedDefaultChar);

        [DllImport("kernel32.dll")]
        static extern int MultiByteToWideChar(UInt32 CodePage, UInt32 dwFlags,
            [MarshalAs(UnmanagedType.LPStr)] string lpMultiByteStr, int cbMultiByte,
            [Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpWideCharStr, int cchWideChar);

        /// <summary>
        /// Example: "C:\\data\\in" becomes "C:/data/in"; a null path throws.
        /// </summary>
        public string backToForwardSlash(string path)
        {
            return path.Replace("\\", "/");
        }

        public string forwardToBackSlash(string path)
        {
            return path.Replace("/", "\\");
        }

        public string[] replaceStrArraySlashes(string[] wideStrArray)
        {
            var forwardSlashStrArray = new List<string>();

            // Converts backslashes to forward slashes; a null entry would throw.
            foreach (string wideString in wideStrArray)
            {
                forwardSlashStrArray.Add(backToForwardSlash(wideString));
            }

            return forwardSlashStrArray.ToArray();
        }

        /// <summary>
        /// The size query passes the exact length, so the count it returns has no terminator. The
        /// +1 adds room for one. Example: "é" needs 2 bytes, so bufferLen is 3. An empty string
        /// gives 0 + 1 = 1, so the method returns string.Empty without a second call.
        /// </summary>
        public virtual string utf16ToUtf8(string utf16String)
        {
            /**************************************************************
            * Reverts the argument utf16 string to utf8 string.
            *
            * First query the length of utf8 string. Then create utf8 string
            * with sufficient size and call the function again for the conversion.
            *************************************************************/
            /* Get the length of utf8 string and allocate the buffer */
            int bufferLen = WideCharToMultiByte(Convert.ToUInt32(Encoding.UTF8.CodePage), 0, utf16String, utf16String.Length, null, 0, IntPtr.Zero, IntPtr.Zero) + 1;

            if (bufferLen > 1)
            {
                /* Convert it */
                StringBuilder multiByteStr = new StringBuilder(bufferLen);
                // The second call passes -1, so the input is read up to its terminating null and
                // the terminator is written into the buffer.
                WideCharToMultiByte(Convert.ToUInt32(Encoding.UTF8.CodePage), 0, utf16String, -1, multiByteStr, multiByteStr.Capacity, IntPtr.Zero, IntPtr.Zero);

                return multiByteStr.ToString();
            }

            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Passing -1 makes the returned count include the terminator, so a count above 1 means at
        /// least one character; an empty input gives 1 and returns string.Empty.
        /// </summary>
        public virtual string utf8ToUtf16(string utf8String)
        {
            /**************************************************************
            * Reverts the argument utf8 string to utf16 string.
            *
            * First query the length of utf16 string. Then create utf16
            * string with sufficient size and call the function again for
            * the conversion.
            *************************************************************/
            /* Get length of utf16 equivalent string */
            int bufferLen = MultiByteToWideChar(Convert.ToUInt32(Encoding.UTF8.CodePage), 0, utf8String, -1, null, 0);

            if (bufferLen > 1)
            {
                /* Convert it */
                StringBuilder wideCharStr = new StringBuilder(bufferLen);
                MultiByteToWideChar(Convert.ToUInt32(Encoding.UTF8.CodePage), 0, utf8String, -1, wideCharStr, wideCharStr.Capacity);

                return wideCharStr.ToString();
            }

            else
            {
                return string.Empty;
            }
        }

        public string[] utf16StrArrayToUtf8(string[] wideStrArray)
        {
            var multiByteStrArray = new List<string>();

            foreach (string wideString in wideStrArray)
            {
                multiByteStrArray.Add(utf16ToUtf8(wideString));
            }

            return multiByteStrArray.ToArray();
        }

        public string[] utf8StrArrayToUtf16(string[] multiByteStrArray)
        {
            var wideStrArray = new List<string>();

            foreach (string multiByteString in multiByteStrArray)
            {
                wideStrArray.Add(utf8ToUtf16(multiByteString));
            }

            return wideStrArray.ToArray();
        }

        /// <summary>
        /// Joins the items with commas and no trailing comma, for example ["a", "b"] gives "a,b";
        /// an empty vector gives "".
        /// </summary>
        public string parseVector(StringVec vec)
        {
            string vecStr = "";

            if (vec.Count > 0)
            {
                for (int i = 0; i < vec.Count; i++)
                {
                    vecStr += (i == vec.Count - 1 ? vec[i] : vec[i] + ",");
                }
            }

            return vecStr;
        }

        /// <summary>
        /// Split always returns at least one element, so "" gives a vector with one empty item.
        /// Items that contain commas do not round-trip through parseVector and back.
        /// </summary>
        public StringVec stringToVector(string s)
        {
            string[] arr = s.Split(',');
            StringVec retVec = new StringVec();
            if (arr.Length > 0)
            {
                foreach (var item in arr)
                {
                    retVec.Add(item);
                }
            }
            return retVec;
        }
    
    }
    
}
