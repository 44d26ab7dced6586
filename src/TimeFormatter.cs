/*
 * Formats elapsed times as short labels showing only the largest non-zero unit, truncated rather
 * than rounded.
 */
using System;

namespace SolnoLio
{
    public class TimeFormatter
    {
        public const int hours_in_day = 24;
        public const int mins_in_hour = 60;
        public const int secs_to_min = 60;

        /// <summary>
        /// Holds the result of the last formatTime call.
        /// </summary>
        public string output;

        /// <summary>
        /// Takes a count of seconds. Example: 3700 gives 61 minutes, so min is 1 and hour is 1, and
        /// the result is "1h"; 45 gives min 0 and the result "45s".
        /// </summary>
        public string formatTime(ulong time)
        {
            output = string.Empty;

            ulong convertTime = time;
            convertTime = convertTime / secs_to_min;
            ulong min = convertTime % mins_in_hour;
            convertTime = convertTime / mins_in_hour;
            ulong hour = convertTime % hours_in_day;
            ulong day = convertTime / hours_in_day;

            if (0 < day)
            {
                output = output + day.ToString() + 'd';
            }
            else if (0 < hour)
            {
                output = output + hour.ToString() + 'h';
            }
            else if (0 < min)
            {
                output = output + min.ToString() + 'm';
            }
            else
            {
                output = output + time.ToString() + 's';
            }

            return output;
        }

        /// <summary>
        /// Reads the components of the time span from lastUpload to thisUpload. Example: 90 minutes
        /// gives Hours 1 and "Last transfer 1h ago". A span under one minute gives "less than 1m
        /// ago", and so does a negative span, when lastUpload is later.
        /// </summary>
        public string calculateTimeInterval(DateTime thisUpload, DateTime lastUpload)
        {
            string timeStamp = "Last transfer ";

            if ((thisUpload - lastUpload).Days > 0)
            {
                timeStamp += (thisUpload - lastUpload).Days.ToString() + "d ago";
            }
            else if ((thisUpload - lastUpload).Hours > 0)
            {
                timeStamp += (thisUpload - lastUpload).Hours.ToString() + "h ago";
            }
            else if ((thisUpload - lastUpload).Minutes > 0)
            {
                timeStamp += (thisUpload - lastUpload).Minutes.ToString() + "m ago";
            }
            else
            {
                timeStamp += "less than 1m ago";
            }

            return timeStamp;
        }
    }
}
