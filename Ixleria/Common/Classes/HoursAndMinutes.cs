/*
 * Holds a signed span of minutes and renders it as readable text. The total is kept as an absolute
 * value with a separate negative flag. Every change to hours, minutes or the total recomputes the
 * other fields, so hours and minutes stay normalized with minutes below 60. The chosen text format
 * sets the unit labels that the ToString property uses to build a string from an optional sign, an
 * hours part and a minutes part.
 */
using System;
using System.Text;

namespace Ixleria.Common.Classes
{
    public class HoursAndMinutes
    {
        #region " Private Variables "
        private const string SPACE = " ";
		private const string COLON = ":";
		/// <summary>
		/// Always zero or positive; the sign is held in mblnIsNegative instead.
		/// </summary>
		private int mintTotalMinutes;
		private bool mblnShowPlusSign;
		/// <summary>
		/// Set only by the TotalMinutes setter; the constructors and setters that take hours and
		/// minutes leave it as it was.
		/// </summary>
		private bool mblnIsNegative;
        private int mintHours = 0;
        private int mintMinutes = 0;
        /// <summary>
        /// Unit labels carry their own leading space so they can be appended straight after a
        /// number; HoursMinutesTextFormat swaps the plural and singular pairs together.
        /// </summary>
        private string mstrMinutesText = " minutes";
        private string mstrHoursText = " hours";
        private string mstrMinuteText = " minute";
        private string mstrHourText = " hour";
        private HoursMinutesTextType mintHoursMinutesTextType = HoursMinutesTextType.HoursMinutes;
        #endregion

        #region  " Constructors "
        /// <summary>
        /// The value goes through the TotalMinutes setter, which records the sign and keeps the
        /// absolute value.
        /// </summary>
        public HoursAndMinutes(int TotalMinutes)
        {
            this.TotalMinutes = TotalMinutes;
            SetTimePeriod();
        }

        /// <summary>
        /// Hours and minutes need not be normalized: 1 hour and 90 minutes make a total of 150,
        /// stored as 2 hours and 30 minutes.
        /// </summary>
        public HoursAndMinutes(int Hours, int Minutes)
        {
            mintHours = Hours;
            mintMinutes = Minutes;
			CalculateTotalMinutes();
        }

        /// <summary>
        /// Same as the two-argument form, with the label set chosen by Format before the total is
        /// calculated.
        /// </summary>
        public HoursAndMinutes(int Hours, int Minutes, HoursMinutesTextType Format)
        {
            mintHours = Hours;
            mintMinutes = Minutes;
            HoursMinutesTextFormat = Format;
            CalculateTotalMinutes();
        }

        public HoursAndMinutes(int TotalMinutes, HoursMinutesTextType Format)
        {
            this.TotalMinutes = TotalMinutes;
            HoursMinutesTextFormat = Format;
            SetTimePeriod();
        }
        #endregion

        #region " Public Properties "
        public int Hours
        {
            get
            {
                return mintHours;
            }
            set
            {
                mintHours = value;
                CalculateTotalMinutes();
            }
        }

        public int Minutes
        {
            get
            {
                return mintMinutes;
            }
            set
            {
                // With Hours at 1, setting 90 gives a total of 150, which reads back as Hours 2
                // and Minutes 30.
                mintMinutes = value;
                CalculateTotalMinutes();
            }
        }

        public int TotalMinutes
        {
            get 
            {
                return mintTotalMinutes;
            }
            set
            {
                // A value of -135 sets the flag and stores 135, which SetTimePeriod splits into 2
                // hours and 15 minutes.
                if (value < 0)
                {
                    mblnIsNegative = true;
                }
                else
                {
                    mblnIsNegative = false;
                }
                mintTotalMinutes = Math.Abs(value);
                SetTimePeriod();
            }
        }

        public HoursMinutesTextType HoursMinutesTextFormat
        {
            get
            {
                return mintHoursMinutesTextType;
            }
            set
            {
                mintHoursMinutesTextType = value;
                // A value outside these four cases stores the new format but keeps the previous
                // labels.
                switch (value) {
                    case HoursMinutesTextType.HM:
                        mstrHoursText = " h";
                        mstrMinutesText = " m";

                        mstrHourText = " h";
                        mstrMinuteText = " m";

                        break;
                    case HoursMinutesTextType.HoursMinutes:
                        mstrHoursText = " hours";
                        mstrMinutesText = " minutes";

                        mstrHourText = " hour";
                        mstrMinuteText = " minute";

                        break;
                    case HoursMinutesTextType.HrsMins:
                        mstrHoursText = " hrs";
                        mstrMinutesText = " mins";

                        mstrHourText = " hr";
                        mstrMinuteText = " min";

                        break;
                    // This style uses no labels; ToString joins the hours and the zero-padded
                    // minutes with a colon instead.
                    case HoursMinutesTextType.TwentyFourHourStyle:
                        mstrHoursText = String.Empty;
                        mstrMinutesText = String.Empty;

                        mstrHourText = String.Empty;
                        mstrMinuteText = String.Empty;

                        break;
                }
            }
        }

        /// <summary>
        /// For -135 minutes, HoursMinutes gives "- 2 hours 15 minutes", HrsMins "- 2 hrs 15 mins",
        /// HM "- 2 h 15 m" and the 24-hour style "- 2:15". A total of zero gives an empty string in
        /// the labelled formats and "0:00" in the 24-hour style.
        /// </summary>
        public string ToString
        {
            get
            {
                StringBuilder returnValue = new StringBuilder();
                string hoursText = String.Empty;
                string minutesText = String.Empty;
                string separator = SPACE;

                if (mblnIsNegative)
                {
                    returnValue.Append("- ");
                }
                else
                {
                    // A plus sign needs both the option and a nonzero total, so zero is never
                    // signed.
                    if (mintTotalMinutes > 0 && mblnShowPlusSign)
                    {
                        returnValue.Append("+ ");
                    }
                }

                if (mintHoursMinutesTextType == HoursMinutesTextType.TwentyFourHourStyle)
                {
                    hoursText = mintHours.ToString();
                    separator = COLON;
                    if (mintMinutes < 10)
                    {
                        // Only minutes are padded: 5 minutes gives "0:05", while hours are written
                        // without padding.
                        minutesText = '0' + mintMinutes.ToString();
                    }
                    else
                    {
                        minutesText = mintMinutes.ToString();
                    }
                }
                else
                {
                    // A zero part is left out, so 60 minutes reads "1 hour" and 5 minutes reads "5
                    // minutes".
                    if (mintHours > 0)
                    {
                        if (mintHours == 1)
                        {
                            hoursText = mintHours.ToString() + mstrHourText;
                        }
                        else
                        {
                            hoursText = mintHours.ToString() + mstrHoursText;
                        }
                    }
                    if (mintMinutes > 0)
                    {
                        if (mintMinutes == 1)
                        {
                            minutesText = mintMinutes + mstrMinuteText;
                        }
                        else
                        {
                            minutesText = mintMinutes + mstrMinutesText;
                        }
                    }
                }

                returnValue.Append(hoursText);
                // The separator follows only an hours part, so a sign is followed by one space.
                if (hoursText != String.Empty)
                {
                    returnValue.Append(separator);
                }
                returnValue.Append(minutesText);

                // Trim removes the space left over when the minutes part is empty.
                return returnValue.ToString().Trim();
            }
        }

        public bool ShowPlusSign
        {
            get
            {
                return mblnShowPlusSign;
            } 
            set 
            {
                mblnShowPlusSign = value;
            }
        }
        #endregion

        #region " Private Methods "
        private void CalculateTotalMinutes()
        {
            // Hours or minutes that are zero or negative add nothing to the total.
            mintTotalMinutes = 0;

            if (mintHours > 0)
            {
                mintTotalMinutes = mintHours * 60;
            }

            if (mintMinutes > 0)
            {
                mintTotalMinutes += mintMinutes;
            }

            SetTimePeriod();
        }

        private void SetTimePeriod()
        {
            int intHours = 0;
            int intMinutes = mintTotalMinutes;

            // Totals below 60 keep hours at zero; 135 becomes 2 hours and 15 minutes.
            if (mintTotalMinutes >= 60)
            {
                intHours = mintTotalMinutes / 60;
                intMinutes = mintTotalMinutes % 60;
            }

            mintHours = intHours;
            mintMinutes = intMinutes;
        }
        #endregion

        /// <summary>
        /// Members are numbered from 1, so the default value 0 matches none of them.
        /// </summary>
        public enum HoursMinutesTextType
        {
            HoursMinutes = 1,
            HrsMins = 2,
            HM = 3,
            TwentyFourHourStyle = 4
        }
    }
}
