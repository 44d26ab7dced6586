using System;

namespace SolnoLio
{
    public class ByteFormatterCS
    {
        private const double KB = 1024.0;
        private const double MB = KB * 1024.0;
        private const double GB = MB * 1024.0;

        /// <summary>
        /// Gives "done of total", each in its own unit of 1024: 1536 of 10485760 with 1 decimal
        /// gives "1.5 KB of 10.0 MB". Bytes under 1 KB are whole numbers ("512 B"); decimals
        /// applies to KB, MB and GB.
        /// </summary>
        public string formatByteString(ulong bytes, ulong total, int decimals)
        {
            return formatSize(bytes, decimals) + " of " + formatSize(total, decimals);
        }

        private string formatSize(ulong bytes, int decimals)
        {
            string format = "F" + Math.Max(decimals, 0);

            if (bytes < KB)
            {
                return bytes.ToString() + " B";
            }
            else if (bytes < MB)
            {
                return (bytes / KB).ToString(format) + " KB";
            }
            else if (bytes < GB)
            {
                return (bytes / MB).ToString(format) + " MB";
            }
            else
            {
                return (bytes / GB).ToString(format) + " GB";
            }
        }
    }
}
