/*
 * Checks the shared definitions: the time type's formatting, parsing, arithmetic and zone shifts;
 * digital values read back from a data reader; quality packing; analogue value text; alarm-filter
 * condition text; and line-point generation. Each test builds its values directly and compares the
 * results with fixed text or numbers, under the invariant culture the constructor sets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using IGSSdefines;
using Xunit;

namespace IGSSdefines.Tests
{
    public class DefinesTests
    {
        public DefinesTests()
        {
            // The expected strings use a dot for decimals and fixed separators, so the test
            // thread's culture is pinned to invariant.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void TimeFormatsParsesAndCountsSpans()
        {
            IGSSTIME t = new DateTime(2004, 2, 8, 13, 49, 28, 431);
            Assert.Equal("2004/02/08 13:49:28:431", IGSSTIME.getFullDateTimeString(t));
            Assert.Equal("{ts '2004-02-08 13:49:28'}", IGSSTIME.getSQLdateFmtString(t));
            Assert.Equal((DateTime)t, (DateTime)IGSSTIME.parseFullDateTimeString("2004/02/08 13:49:28:431"));
            // Text that does not parse gives the zero time instead of throwing.
            Assert.True(IGSSTIME.isZeroIGSSTime(IGSSTIME.parseFullDateTimeString("garbage")));
            // Adding 90 seconds and then taking the difference in seconds gives 90 back.
            Assert.Equal(90, IGSSTIME.diffIGSSTimeSec(t.addIGSSTimeSec(90), t));
            // Flooring to a 60-second step drops the seconds and milliseconds, so 13:49:28.431
            // becomes 13:49:00.
            Assert.Equal(new DateTime(2004, 2, 8, 13, 49, 0), (DateTime)IGSSTIME.floorIGSSTimeSec(t, 60));
        }

        [Fact]
        public void TimeSubtractionGivesTheSpanAsTime()
        {
            IGSSTIME a = new DateTime(2020, 1, 1, 12, 0, 0);
            IGSSTIME b = new DateTime(2020, 1, 1, 10, 30, 0);
            // 12:00 minus 10:30 is 1 hour 30 minutes, returned as that time of day on DateTime's
            // first day.
            Assert.Equal(new DateTime(1, 1, 1, 1, 30, 0), (DateTime)(a - b));
        }

        [Fact]
        public void TimeMovesToLocalAndBackByTheZoneOffset()
        {
            string tz = Environment.GetEnvironmentVariable("TZ");
            // TZ selects the local zone here, and clearing the cache makes the next zone lookup
            // use it; the finally block restores both for later tests.
            Environment.SetEnvironmentVariable("TZ", "Europe/Copenhagen");
            TimeZoneInfo.ClearCachedData();
            try
            {
                // noon UTC in January is 13:00 in Copenhagen
                IGSSTIME t = new DateTime(2024, 1, 10, 12, 0, 0);
                // The ref form shifts the value in place; true moves it to local time, here one
                // hour past noon in January.
                IGSSTIME.AddUtcOffset(ref t, true);
                Assert.Equal(new DateTime(2024, 1, 10, 13, 0, 0), (DateTime)t);
                // The value-returning form with false moves the time back by the same offset.
                Assert.Equal(new DateTime(2024, 1, 10, 12, 0, 0), (DateTime)t.AddUtcOffset(false));
                IGSSTIME utc = new DateTime(2024, 1, 10, 12, 0, 0, DateTimeKind.Utc);
                // A value marked as UTC is shifted in the same way.
                Assert.Equal(new DateTime(2024, 1, 10, 13, 0, 0), (DateTime)utc.AddUtcOffset(true));
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", tz);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void StoredDigitalValuesKeepTheirTopBit()
        {
            System.Data.DataTable table = new System.Data.DataTable();
            table.Columns.Add("VAL", typeof(int));
            // 0x80000001 is too large for a positive int, so it is stored as a negative number
            // with the top bit set.
            table.Rows.Add(unchecked((int)0x80000001));
            IgssDataReader reader = new IgssDataReader(table.CreateDataReader());
            Assert.True(reader.Read());
            // Both accessors return the same 32-bit pattern as unsigned, keeping the top bit
            // instead of losing it to the sign.
            Assert.Equal(0x80000001u, reader.GetIgssDigval(0).Value);
            Assert.Equal(0x80000001u, reader.GetIgssDigmask(0).Value);
        }

        [Fact]
        public void QualityPacksAndUnpacksWithoutOverlap()
        {
            // Packing these six fields gives the raw value 0x300D9.
            uint packed = new IGSSQUALITY(1, 6, 3, true, 1, 0);
            Assert.Equal(0x300D9u, packed);
            // Unpacking 0xD8 gives substatus 6, quality 3 and a clear out flag, and converting
            // back yields 0xD8 unchanged, so no field spills into another.
            IGSSQUALITY q = 0xD8u;
            Assert.Equal(0xD8u, (uint)q);
            Assert.Equal(6u, q.opcSubstatus);
            Assert.Equal(3u, q.opcQuality);
            Assert.False(q.igssOut);
        }

        [Fact]
        public void AnalogValueFormatsToWidthAndDecimals()
        {
            IGSSANAVAL v = 12.3456;
            // 12.3456 at width 8 with 2 decimals rounds to 12.35 and is padded to the width, hence
            // the Trim.
            Assert.Equal("12.35", v.realtoc(8, 2).Trim());
            // NaN prints as question marks rather than a number.
            Assert.Equal("???", IGSSANAVAL.NaN.realtoc(6, 2).Trim());
        }

        [Fact]
        public void ConditionTextJoinsRelationsAndBrackets()
        {
            // The property and relation texts come from the select info; iListvalue picks the
            // property and iChecklist picks the relation entry.
            ALMFILTERSELECTINFO fsi = new ALMFILTERSELECTINFO();
            fsi.property[0].comboTxt = "Priority";
            fsi.property[0].type = COMBOENTRYTYPE.VALUE;
            fsi.Integerval[0] = new COMBOENTRY { comboTxt = "between", iSelID = FILTERCRITERIA.ISBETWEEN };
            fsi.Integerval[1] = new COMBOENTRY { comboTxt = "equals", iSelID = FILTERCRITERIA.EQUALTO };

            CONDITION between = new CONDITION { iListvalue = 0, iChecklist = 0, iRelation = FILTERRELATION.ORED };
            between.u.num.begVal = 2;
            between.u.num.endVal = 5;
            // With both flags true, the text opens a bracket and has no relation word; the between
            // relation prints the begin and end values joined by AND.
            Assert.Equal("( Priority between 2 AND 5", between.FormatCondition(true, true, fsi));

            CONDITION equal = new CONDITION { iListvalue = 0, iChecklist = 1, iRelation = FILTERRELATION.ANDED };
            equal.u.num.begVal = 7.9;
            // With both flags false, the text starts with the relation word AND and closes the
            // bracket; 7.9 prints as 7.
            Assert.Equal("AND  Priority equals 7 )", equal.FormatCondition(false, false, fsi));
        }

        [Fact]
        public void LineDrawStepsOneCellInItsDirection()
        {
            LineDraw line = new LineDraw();
            line.direction = DIRECTION.UP;
            // One segment at cell 2, 3, pointing UP.
            line.AddSegment(new LineDirectionData { IabPoint = new Point(2, 3) });
            List<Point> points = line.GeneratePoints();
            // Each cell is 100 units, so the line starts at 200, 300, and one cell in the UP
            // direction adds 100 to Y.
            Assert.Equal(new[] { new Point(200, 300), new Point(200, 400) }, points);
        }
    }
}
