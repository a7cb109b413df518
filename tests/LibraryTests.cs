/*
 * Exercises static helpers on fixed inputs and the current culture, with no host application or
 * test folder involved. The helpers covered are passphrase encryption, XML escaping, a month
 * lookup table, day, week and month bounds, e-mail syntax checks, drive and disk queries, and the
 * hours-and-minutes text formatter.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using ACT_RecycleBin.BusinessRules;
using Ixleria.Common;
using Ixleria.Common.Classes;
using Xunit;
using TextType = Ixleria.Common.Classes.HoursAndMinutes.HoursMinutesTextType;

namespace Tests
{
    public class LibraryTests
    {
        [Fact]
        public void EncryptionRoundTripsAndAWrongPassphraseFails()
        {
            string secret = Encryption.EncryptString("Recycled by Tess", "passphrase");
            Assert.Equal("Recycled by Tess", Encryption.DecryptString(secret, "passphrase"));
            // A wrong passphrase may either throw or decrypt to other text, so both outcomes are
            // folded into wrong, with null standing for the exception; the assertion only requires
            // that the plain text is not recovered.
            string wrong;
            try
            {
                wrong = Encryption.DecryptString(secret, "other passphrase");
            }
            catch (System.Security.Cryptography.CryptographicException)
            {
                wrong = null;
            }
            Assert.NotEqual("Recycled by Tess", wrong);
        }

        [Fact]
        public void XmlOutputEscapesTheAmpersandFirst()
        {
            // The input already holds entity text, and because & is escaped before < and >, &amp;
            // becomes &amp;amp; and &lt; becomes &amp;lt;, while the new < and > are escaped once;
            // double quotes pass through unchanged.
            Assert.Equal("a &lt;b&gt; &amp;amp; &amp;lt; \"c\"", Routines.FormatForXMLOutput("a <b> &amp; &lt; \"c\""));
        }

        [Fact]
        public void ListOfMonthsWithAndWithoutBlank()
        {
            // With both flags true the table gains a leading row with value 0 and empty text,
            // giving 13 rows, and uses full month names from the current culture.
            DataTable withBlank = Routines.ListOfMonths(true, true);
            Assert.Equal(13, withBlank.Rows.Count);
            Assert.Equal(0, withBlank.Rows[0][Routines.ListOfMonths_ValueMember]);
            Assert.Equal(string.Empty, withBlank.Rows[0][Routines.ListOfMonths_DisplayMember]);
            Assert.Equal(CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(1), withBlank.Rows[1][Routines.ListOfMonths_DisplayMember]);

            // With both flags false only the twelve months remain, with abbreviated names.
            DataTable shortNames = Routines.ListOfMonths(false, false);
            // Values run 1 to 12 in row order, so a row's index is its month number minus one,
            // which is why row 11 holds December.
            Assert.Equal(Enumerable.Range(1, 12), shortNames.Rows.Cast<DataRow>().Select(row => (int)row[Routines.ListOfMonths_ValueMember]));
            Assert.Equal(CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(12), shortNames.Rows[11][Routines.ListOfMonths_DisplayMember]);
        }

        [Fact]
        public void DayWeekAndMonthBounds()
        {
            // The date falls on a Sunday; by default a week runs Monday to Sunday, so the start is
            // six days back and the end is the same instant, with the time of day kept in both.
            DateTime sunday = new DateTime(2026, 12, 20, 10, 15, 0);
            Assert.Equal(new DateTime(2026, 12, 14, 10, 15, 0), Routines.StartOfWeek(sunday));
            Assert.Equal(sunday, Routines.EndOfWeek(sunday));
            Assert.Equal(new DateTime(2026, 12, 20, 10, 15, 0), Routines.EndOfWeek(new DateTime(2026, 12, 14, 10, 15, 0)));
            // Passing Sunday as the first day makes the given Sunday its own week start, so going
            // back seven days reaches the previous Sunday.
            Assert.Equal(new DateTime(2026, 12, 13, 10, 15, 0), Routines.StartOfWeek(sunday, DayOfWeek.Sunday).AddDays(-7));
            Assert.Equal(new DateTime(2026, 12, 20), Routines.StartOfDay(sunday));
            // The end of a day is 23:59:59 with no fraction, and the end of a leap-year February
            // lands on the 29th.
            Assert.Equal(new DateTime(2026, 12, 20, 23, 59, 59), Routines.EndOfDay(sunday));
            Assert.Equal(new DateTime(2028, 2, 1), Routines.StartOfMonth(new DateTime(2028, 2, 17)));
            Assert.Equal(new DateTime(2028, 2, 29), Routines.EndOfMonth(new DateTime(2028, 2, 17)));
        }

        [Fact]
        public void EmailCheck()
        {
            // A dotted subdomain is accepted, and so is a quoted local part with a bracketed
            // literal address; a domain with no dot and an unquoted space in the local part are
            // both refused.
            Assert.True(Routines.IsValidEmail("tess.tester@example.co.uk"));
            Assert.True(Routines.IsValidEmail("\"Tess T\"@[192.168.0.1]"));
            Assert.False(Routines.IsValidEmail("tess@example"));
            Assert.False(Routines.IsValidEmail("tess tester@example.com"));
        }

        [Fact]
        public void WmiCallsReadTheStandIn()
        {
            // An empty drive letter returns a serial, the letter Q makes the call throw, and a
            // drive with no mapping gives null rather than a path.
            Assert.Equal("4A3B2C1D", Routines.GetHDDSerialNumber(""));
            Assert.ThrowsAny<Exception>(() => Routines.GetHDDSerialNumber("Q"));
            Assert.Equal(@"\\fileserver\shared", Routines.GetUNCPathForLocalMappedDrive("z:"));
            Assert.Null(Routines.GetUNCPathForLocalMappedDrive("y:"));
        }

        [Fact]
        public void HoursAndMinutesTexts()
        {
            // ToString is a property here, not the method. The long style is the default and uses
            // singular words for 1, and 125 minutes carry into 2 hours 5 minutes.
            Assert.Equal("2 hours 5 minutes", new HoursAndMinutes(125).ToString);
            Assert.Equal("1 hour 1 minute", new HoursAndMinutes(61).ToString);
            Assert.Equal("2 hrs 1 min", new HoursAndMinutes(121, TextType.HrsMins).ToString);
            Assert.Equal("1 h 45 m", new HoursAndMinutes(1, 45, TextType.HM).ToString);
            // The 24-hour style pads minutes to two digits, and under an hour the long style drops
            // the hours part.
            Assert.Equal("2:05", new HoursAndMinutes(2, 5, TextType.TwentyFourHourStyle).ToString);
            Assert.Equal("45 minutes", new HoursAndMinutes(45).ToString);

            // Excess minutes carry in the two-argument form as well: 1 hour plus 90 minutes makes
            // 150 in total, shown as 2 hours 30 minutes.
            HoursAndMinutes carried = new HoursAndMinutes(1, 90);
            Assert.Equal(150, carried.TotalMinutes);
            Assert.Equal("2 hours 30 minutes", carried.ToString);

            // The sign is printed apart from the magnitude, so -75 shows a minus before 1 hour 15
            // minutes. A plus appears only once ShowPlusSign is set, and a negative value given to
            // the constructor reads the same as one set afterwards.
            HoursAndMinutes signed = new HoursAndMinutes(0) { TotalMinutes = -75 };
            Assert.Equal("- 1 hour 15 minutes", signed.ToString);
            signed.TotalMinutes = 75;
            signed.ShowPlusSign = true;
            Assert.Equal("+ 1 hour 15 minutes", signed.ToString);
            Assert.Equal("- 1 hour 15 minutes", new HoursAndMinutes(-75).ToString);
        }
    }
}
