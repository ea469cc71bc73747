/*
 * Holds one weekday's time window as a day label plus a start and end TimeSpan, exposed through
 * plain get/set accessors with no check that the end comes after the start.
 */
using System;

namespace BE
{
    public class DataTimeClass
    {
        #region members

        private string dayinWeek;
        private TimeSpan beginingTime;
        private TimeSpan endTime;
        #endregion

        #region Accessors

        /// <summary>
        /// Get/Set endTime
        /// </summary>
        public TimeSpan EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }

        /// <summary>
        /// Get/Set beginingTime
        /// </summary>
        public TimeSpan BeginingTime
        {
            get { return beginingTime; }
            set { beginingTime = value; }
        }

        /// <summary>
        /// Get./Set dayInWeek
        /// </summary>
        public string DayinWeek//get/set day in week
        {
            get { return dayinWeek; }
            set { dayinWeek = value; }
        }
        #endregion

        #region C'tor
        public DataTimeClass()
        {
            // A fresh instance has an empty day label and a zero-length window, 00:00 to 00:00,
            // until its accessors are set.
            dayinWeek = "";
            beginingTime = new TimeSpan(0, 0, 0);
            endTime = new TimeSpan(0, 0, 0);
        }
        #endregion


    }
}
