/*
 * Checks IGSSTIME formatting, parsing, rounding and arithmetic, and IGSSQUALITY packing and
 * naming, each against fixed literals.
 */
using System;
using System.Globalization;
using System.Threading;
using AuditTrailLib;
using Xunit;

namespace AuditTrailLib.Tests
{
    // Mono reads the environment (TZ) for these times while Win32Tests set IGSS_INI: not side by side.
    [Collection("IGSS_INI")]
    public class LibraryTests
    {
        public LibraryTests()
        {
            // xUnit builds a new instance for each test, so the invariant UI culture is set before
            // every test and culture-dependent text compares the same on any machine.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void TimeFormatsParsesAndRounds()
        {
            IGSSTIME t = new DateTime(2004, 2, 8, 13, 49, 28, 431, DateTimeKind.Utc);
            Assert.Equal("2004/02/08 13:49:28:431", IGSSTIME.getFullDateTimeString(t));
            Assert.Equal("{ts '2004-02-08 13:49:28'}", IGSSTIME.getSQLdateFmtString(t));
            Assert.Equal((DateTime)t, (DateTime)IGSSTIME.parseFullDateTimeString("2004/02/08 13:49:28:431"));
            Assert.True(IGSSTIME.isZeroIGSSTime(IGSSTIME.parseFullDateTimeString(null)));
            // Rounding 13:49:28.431 up to the next 60-second boundary gives 13:50:00. The expected
            // value has no UTC kind, which does not matter because DateTime equality compares
            // ticks only.
            Assert.Equal(new DateTime(2004, 2, 8, 13, 50, 0), (DateTime)IGSSTIME.ceilIGSSTimeSec(t, 60));
            Assert.Equal(1500L, IGSSTIME.diffIGSSTimeMSec(t.addIGSSTimeMSec(1500), t));
            // 2004 is a leap year, so February has 29 days.
            Assert.Equal(29, IGSSTIME.numOfDaysInMonth(t));
        }

        [Fact]
        public void TimeSubtractionGivesTheSpanAsTime()
        {
            IGSSTIME a = new DateTime(2020, 1, 2, 0, 0, 0);
            IGSSTIME b = new DateTime(2020, 1, 1, 23, 0, 0);
            // The difference comes back as an IGSSTIME whose ticks equal the span between the two
            // times, which is one hour here.
            Assert.Equal(TimeSpan.FromHours(1).Ticks, ((DateTime)(a - b)).Ticks);
        }

        [Fact]
        public void QualityPacksUnpacksAndNamesItself()
        {
            uint packed = new IGSSQUALITY(1, 6, 3, true, true, false);
            Assert.Equal(0x300D9u, packed);
            IGSSQUALITY q = 0x300D9u;
            Assert.Equal(0x300D9u, (uint)q);
            Assert.Equal("Good: local override (low limited)", q.ToString());
            Assert.Equal("Bad: communication failure", ((IGSSQUALITY)0x18u).ToString());
        }
    }
}
