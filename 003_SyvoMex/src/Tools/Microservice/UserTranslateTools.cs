/*
 * Converts dates to and from a semicolon-separated year;month;day string. getDate maps the word
 * infinity to the same far-future value that getInfinityDatetime builds, and it falls back to a
 * fixed early date for anything it cannot parse.
 */
using System;

namespace SyvoMex.Tools.Microservice
{
    public class UserTranslateTools
    {
        public static readonly char SEP_DATE = ';';
        public static readonly string KEY_INFINITY = "infinity";

        public static string getStringDate(DateTime date)
        {
            // Fields are written without zero padding and the time of day is dropped; getDate
            // reads each field back as an integer.
            return string.Format("{0}{1}{2}{3}{4}", date.Year, SEP_DATE, date.Month, SEP_DATE, date.Day);
        }

        public static DateTime getInfinityDatetime()
        {
            return new DateTime(3000, 12, 31);
        }

        public static DateTime getDate(string formatedDate)
        {
            // The word is matched case-insensitively. A null argument throws here, before the try
            // block.
            if(formatedDate.ToLower().Equals(KEY_INFINITY.ToLower()))
            {
                return new DateTime(3000, 12, 31);
            }

            // This fallback is returned when there are fewer than three fields, when a field is
            // not an integer, or when the numbers form no valid date. In the last case the
            // DateTime constructor throws and the catch keeps the fallback. Fields after the third
            // are ignored.
            DateTime toret = new DateTime(1900, 01, 01);
            try
            {
                string[] splitDate = formatedDate.Split(SEP_DATE);
                if (splitDate.Length >= 3)
                {
                    int year = 0;
                    int month = 0;
                    int day = 0;

                    if (int.TryParse(splitDate[0], out year) && int.TryParse(splitDate[1], out month) && int.TryParse(splitDate[2], out day))
                    {
                        toret = new DateTime(year, month, day);
                    }
                }
            }
            catch
            {
                toret = new DateTime(1900, 01, 01);
            }

            return toret;
        }
    }
}
