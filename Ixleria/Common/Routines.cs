/*
 * Static helpers for XML text escaping, month lists, date boundaries, Windows drive queries and
 * email address checks. The methods share no state. StartOfMonth and EndOfMonth delegate to
 * FirstDateOfMonth and LastDateOfMonth, and the week methods build on StartOfWeek with Monday as
 * the first day. The drive helpers query WMI on the local machine.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using System.Management;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;

namespace Ixleria.Common
{
    public class Routines
    {
        /// <summary>
        /// Column names of the table that ListOfMonths builds, exposed so callers can bind to its
        /// value and display columns.
        /// </summary>
        public const string ListOfMonths_DisplayMember = "Name";
        public const string ListOfMonths_ValueMember = "Number";

        #region " Public Methods "
        public static string FormatForXMLOutput(string line)
        {
            // Ampersands are replaced first; replacing them later would turn the & inside &lt; and
            // &gt; into &amp;lt; and &amp;gt;.
            line = line.Replace("&", "&amp;");
            line = line.Replace("<", "&lt;");
            line = line.Replace(">", "&gt;");
            return line;
        }

        public static DataTable ListOfMonths(bool includeBlankEntry, bool showFullMonthName)
        {
            DataTable dt = new DataTable();
            DataRow dr;
            int counter;
            // The current year only anchors the dates being formatted; only the month name reaches
            // the table.
            DateTime dt1 = new DateTime(System.DateTime.Now.Year, 1, 1);

            dt.Columns.Add(ListOfMonths_ValueMember, System.Type.GetType("System.Int32"));
            dt.Columns.Add(ListOfMonths_DisplayMember, System.Type.GetType("System.String"));

            // The blank row has value 0, outside the month numbers 1 to 12, and comes first,
            // giving 13 rows instead of 12.
            if (includeBlankEntry)
            {
                dr = dt.NewRow();
                dr[ListOfMonths_ValueMember] = 0;
                dr[ListOfMonths_DisplayMember] = string.Empty;
                dt.Rows.Add(dr);
            }

            for (counter = 1; counter <= 12; counter++)
            {
                dr = dt.NewRow();
                dr[ListOfMonths_ValueMember] = counter;
                if (showFullMonthName)
                    dr[ListOfMonths_DisplayMember] = Strings.Format(dt1, "MMMM");
                else
                    dr[ListOfMonths_DisplayMember] = Strings.Format(dt1, "MMM");
                dt.Rows.Add(dr);
                dt1 = dt1.AddMonths(1);
            }

            return dt;
        }

        public static DateTime FirstDateOfMonth(DateTime dateToProcess)
        {
            return new DateTime(dateToProcess.Year, dateToProcess.Month, 1);
        }

        public static DateTime StartOfMonth(DateTime dateToProcess)
        {
            return FirstDateOfMonth(dateToProcess);
        }

        public static DateTime LastDateOfMonth(DateTime datetoProcess)
        {
            // DaysInMonth supplies the true last day, such as 29 for February in a leap year; the
            // time of day is dropped.
            return new DateTime(datetoProcess.Year, datetoProcess.Month, DateTime.DaysInMonth(datetoProcess.Year, datetoProcess.Month));
        }

        public static DateTime EndOfMonth(DateTime dateToProcess)
        {
            return LastDateOfMonth(dateToProcess);
        }

        public static DateTime StartOfDay(DateTime pDate)
        {
            return new DateTime(pDate.Year, pDate.Month, pDate.Day, 0, 0, 0);
        }

        /// <summary>
        /// The end is 23:59:59 with zero milliseconds, so times within the day's last second fall
        /// after it.
        /// </summary>
        public static DateTime EndOfDay(DateTime pDate)
        {
            return new DateTime(pDate.Year, pDate.Month, pDate.Day, 23, 59, 59);
        }

        public static DateTime StartOfWeek(DateTime pDate)
        {
            return StartOfWeek(pDate, DayOfWeek.Monday);
        }

        /// <summary>
        /// Counts back to the most recent startDay. A Wednesday with Monday as start goes back 3 -
        /// 1 = 2 days. A Sunday goes back 7 - (1 - 0) = 6 days to the previous Monday.
        /// </summary>
        public static DateTime StartOfWeek(DateTime pDate, DayOfWeek startDay)
        {
            int intExtraDays;

            if (pDate.DayOfWeek == startDay)
            {
                intExtraDays = 0;
            }
            else
            {
                if (pDate.DayOfWeek > startDay)
                {
                    intExtraDays = pDate.DayOfWeek - startDay;
                }
                else
                {
                    intExtraDays = 7 - (startDay - pDate.DayOfWeek);
                }
            }

            // Only the date moves back; the time of day is kept.
            return pDate.AddDays(-intExtraDays);
        }

        public static DateTime EndOfWeek(DateTime pDate)
        {
            // Always a Monday-based week, so the result is the Sunday six days later, with the
            // time of day kept.
            return StartOfWeek(pDate, DayOfWeek.Monday).AddDays(6);
        }

        /// <summary>
        /// Reads WMI's Win32_NetworkConnection instances on the local machine with a two-second
        /// timeout. It returns the RemotePath of the connection whose LocalName equals the
        /// argument, ignoring case, or null when none matches.
        /// </summary>
        public static string GetUNCPathForLocalMappedDrive(string LocalMappedDrive)
        {
            ManagementPath managementPath = new ManagementPath();
            ManagementClass managementClass = new ManagementClass();
            ManagementObjectCollection collection = null;
            string UNC = null;

            managementPath.Server = ".";
            managementPath.NamespacePath = @"root\CIMV2";
            managementPath.RelativePath = "Win32_NetworkConnection";

            try
            {
                //GET ALL MAPPED DRIVES
                managementClass = new ManagementClass(new ManagementScope(managementPath), managementPath, new ObjectGetOptions(null, new System.TimeSpan(0, 0, 0, 2), true));

                collection = managementClass.GetInstances();

                //SEARCH THROUGH ALL INSTANCES
                foreach (ManagementObject managementObject in collection)
                {
                    //WHEN THE LOCAL DRIVE MATCHES THE PARAMETER
                    if (managementObject["LocalName"]?.ToString().ToUpper() == LocalMappedDrive.ToUpper())
                    {
                        //GET THE UNC PATH
                        UNC = managementObject["RemotePath"].ToString();
                    }

                }

                return UNC;
            }
            catch (Exception err)
            {
                // Failures are rethrown as ApplicationException carrying the inner exception's
                // message when there is one, otherwise the exception's own message.
                throw new ApplicationException("GetUNCPathForLocalMappedDrive Function Error: \n" + (err.InnerException != null ? err.InnerException.Message : err.Message));
            }
            finally
            {
                // collection stays null when the failure happens before GetInstances returns.
                if (collection != null)
                {
                    collection.Dispose();
                }
                managementClass.Dispose();
                managementClass = null;
                managementPath = null;
            }
        }

        public static string GetHDDSerialNumber(string drive)
        {

            // The drive is a bare letter and the colon is added in the WMI path, so "D" queries
            // the logical disk D:.
            if (drive == "" || drive == null)
            {
                //Check C drive by default
                drive = "C";
            }

            //Create an instance of the Managemnt class with the
            //logicaldisk class
            ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"" + drive + ":\"");
            //Get the properties of the management class
            disk.Get();

            // Returns the volume serial number of the logical disk.
            return disk["VolumeSerialNumber"].ToString();

        }

        public static bool IsValidEmail(string emailAddress)
        {
            // The local part is either dot-separated runs without spaces or special characters, or
            // a quoted string. The domain is either a bracketed group of four 1–3 digit numbers or
            // dotted labels ending in at least two letters. Two dots in a row fail because each
            // run must be non-empty.
            string strPattern = @"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$";
            Regex regEmailPattern = new Regex(strPattern);

            // A null argument makes IsMatch throw ArgumentNullException.
            return regEmailPattern.IsMatch(emailAddress);

        }
        #endregion

    }
}
