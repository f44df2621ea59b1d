/*
 * Checks DashPeriod's arithmetic by building one period of each type and reading its UTC bounds
 * and span. The presets take both bounds from the local clock, so they are compared after
 * ToLocalTime. The user types work out the third of start, end and span from the two given. The
 * tests rely on setting periodType to recalculate at once, and on beginUpdate and endUpdate to
 * hold the recalculation until both bounds are in.
 */
using System;
using Xunit;

namespace DashBoard.Tests
{
    /// <summary>
    /// The period rules of DashPeriod: presets from the clock, the user-given start, end and span,
    /// "end now", the enabled controls and the UTC display.
    /// </summary>
    public class PeriodTests
    {
        private static DashPeriod of(DashPeriod.PERIODTYPE type)
        {
            // The type is set after construction and the bounds are read straight away, so setting
            // the type must compute them.
            DashPeriod p = new DashPeriod();
            p.periodType = type;
            return p;
        }

        [Fact]
        public void PresetsTakeTheirBoundsFromTheClock()
        {
            DateTime now = DateTime.Now;
            // The current hour cut to whole hours: 14:37 gives 14:00, so LAST_HOUR runs from 13:00
            // to 14:00.
            DateTime hour = now.Date.AddHours(now.Hour);
            DashPeriod last = of(DashPeriod.PERIODTYPE.LAST_HOUR);
            Assert.Equal(hour.AddHours(-1), last.periodStartUTC.ToLocalTime());
            Assert.Equal(hour, last.periodEndUTC.ToLocalTime());
            Assert.Equal(TimeSpan.FromHours(1), last.periodTimeSpan);
            // LAST_HOUR ends on a fixed hour boundary, so it does not end now.
            Assert.False(last.doesPeriodEndNow());

            DashPeriod yesterday = of(DashPeriod.PERIODTYPE.YESTERDAY);
            // Yesterday runs from local midnight a day back up to today's midnight.
            Assert.Equal(now.Date.AddDays(-1), yesterday.periodStartUTC.ToLocalTime());
            Assert.Equal(now.Date, yesterday.periodEndUTC.ToLocalTime());

            DashPeriod back = of(DashPeriod.PERIODTYPE.TWENTYFOUR_HOURS_BACK);
            // This preset ends at the moment it is calculated, hence the five-second window and
            // doesPeriodEndNow being true.
            Assert.InRange(back.periodEndUTC, DateTime.UtcNow.AddSeconds(-5), DateTime.UtcNow);
            Assert.Equal(TimeSpan.FromDays(1), back.periodEndUTC - back.periodStartUTC);
            Assert.True(back.doesPeriodEndNow());

            DashPeriod lastMonth = of(DashPeriod.PERIODTYPE.LAST_MONTH);
            // The first of this month at midnight. LAST_MONTH runs from the first of the previous
            // month up to it, so in March it runs from 1 February to 1 March, whatever the month's
            // length.
            DateTime month = new DateTime(now.Year, now.Month, 1);
            Assert.Equal(month.AddMonths(-1), lastMonth.periodStartUTC.ToLocalTime());
            Assert.Equal(month, lastMonth.periodEndUTC.ToLocalTime());

            DashPeriod lastWeek = of(DashPeriod.PERIODTYPE.LAST_WEEK);
            Assert.Equal(TimeSpan.FromDays(7), lastWeek.periodEndUTC - lastWeek.periodStartUTC);
            // Only the length and position are checked: the end lies at or before now and less
            // than seven days back, and its weekday is not asserted.
            Assert.True(lastWeek.periodEndUTC.ToLocalTime() <= now && now - lastWeek.periodEndUTC.ToLocalTime() < TimeSpan.FromDays(7));

            // the presets take no user input
            Assert.False(yesterday.shouldPeriodStartBeEnabled());
            Assert.False(yesterday.shouldPeriodEndBeEnabled());
            Assert.False(yesterday.shouldPeriodTimeSpanBeEnabled());
            // a second calculation in the same hour moves nothing
            Assert.False(last.calculatePeriod());
        }

        [Fact]
        public void UserPeriodsFollowTheirStartEndSpanAndEndNow()
        {
            // A fixed UTC start keeps these cases free of the clock, except for end now.
            DateTime start = new DateTime(2024, 3, 5, 8, 0, 0, DateTimeKind.Utc);

            DashPeriod span = of(DashPeriod.PERIODTYPE.START_TIME_AND_TIME_SPAN);
            span.periodStartUTC = start;
            span.periodTimeSpan = TimeSpan.FromHours(6);
            // Start plus span gives the end: 08:00 plus 6 hours is 14:00 UTC. Only start and span
            // are editable.
            Assert.Equal(start.AddHours(6), span.periodEndUTC);
            Assert.True(span.shouldPeriodStartBeEnabled());
            Assert.True(span.shouldPeriodTimeSpanBeEnabled());
            Assert.False(span.shouldPeriodEndBeEnabled());

            DashPeriod end = of(DashPeriod.PERIODTYPE.END_TIME_AND_TIME_SPAN);
            end.periodTimeSpan = TimeSpan.FromHours(2);
            // With the span set first, setting the end moves the start to end minus span, 06:00
            // UTC.
            end.periodEndUTC = start;
            Assert.Equal(start.AddHours(-2), end.periodStartUTC);
            Assert.True(end.shouldPeriodEndBeEnabled());
            // End now overrides the given end. The end moves to the current time and its control
            // is disabled, and the start follows so the 2-hour span holds.
            end.periodEndNow = true;
            Assert.True(end.doesPeriodEndNow());
            Assert.False(end.shouldPeriodEndBeEnabled());
            Assert.InRange(end.periodEndUTC, DateTime.UtcNow.AddSeconds(-5), DateTime.UtcNow);
            Assert.Equal(TimeSpan.FromHours(2), end.periodEndUTC - end.periodStartUTC);

            // start and end given: the span is what lies between
            DashPeriod first = of(DashPeriod.PERIODTYPE.FIRST_PERIOD);
            // Between beginUpdate and endUpdate both bounds are set, so the span comes from the
            // pair: 5 to 7 March gives 2 days.
            first.beginUpdate();
            first.periodStartUTC = start;
            first.periodEndUTC = start.AddDays(2);
            first.endUpdate();
            Assert.Equal(TimeSpan.FromDays(2), first.periodTimeSpan);
            Assert.False(first.doesPeriodEndNow());
        }

        [Fact]
        public void TheRibbonShowsAndTakesLocalTimeUnlessUtcIsShown()
        {
            DashPeriod p = of(DashPeriod.PERIODTYPE.FIRST_PERIOD);
            // A time with no Kind, which the setter takes as local and stores converted to UTC.
            DateTime local = new DateTime(2024, 7, 1, 12, 30, 0);
            // The setter returns true only when the stored value changes.
            Assert.True(p.setPeriodStartWithUTCAdjust(local));
            Assert.Equal(local.ToUniversalTime(), p.periodStartUTC);
            Assert.Equal(local, p.getPeriodStartWithUTCAdjust());
            // the same time again changes nothing
            Assert.False(p.setPeriodStartWithUTCAdjust(local));

            // With showUTC on, values pass unconverted: the getter returns the stored UTC, and the
            // end setter stores the given time as it is.
            p.showUTC = true;
            Assert.Equal(local.ToUniversalTime(), p.getPeriodStartWithUTCAdjust());
            Assert.True(p.setPeriodEndWithUTCAdjust(local));
            Assert.Equal(local, p.periodEndUTC);
        }
    }
}
