/*
 * Drives the expression and event rules through small helpers. Eval looks each bracketed object
 * name up in a dictionary, and Check drops the "near" output of the validator. Values builds a
 * DVAL/DATE table from pairs of minutes and values, counted from a fixed base time. At formats
 * that same base plus minutes as a string, so the event table's times can be compared to it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Xunit;

namespace RMS.Tests
{
    /// <summary>
    /// The rules report expressions and events are worked out by: expression arithmetic over
    /// objects and its checks (ExpressionEvaluator), and how start and end values pair into events
    /// (ReportEventList).
    /// </summary>
    public class RuleTests
    {
        public RuleTests()
        {
            // xUnit makes a new instance for every test, so the culture is set again before each
            // one; the DateTime.ToString in At and the parsing of numbers in expressions depend on
            // it.
            Host.InitCulture();
        }

        private static double Eval(string expression, Dictionary<string, double> objects)
        {
            // The text inside the brackets, without the brackets, is the dictionary key; a name
            // that is missing from the dictionary makes the indexer throw KeyNotFoundException.
            return ExpressionEvaluator.m_Evaluate(expression, delegate(string o) { return objects[o]; });
        }

        [Fact]
        public void Expression_ObjectsTakeTheirValues_OperatorsKeepPrecedence()
        {
            Dictionary<string, double> objects = new Dictionary<string, double>();
            objects["Log data|TT101@Plant:2:0|Average"] = 10;
            objects["BCL data|PT-102@Boiler(1):1:0|Maximum"] = 4;
            Assert.Equal(14, Eval("[Log data|TT101@Plant:2:0|Average] + [BCL data|PT-102@Boiler(1):1:0|Maximum]", objects));
            // 2 + 10 * 2 = 22, so * binds tighter than +; left to right it would be 24.
            Assert.Equal(22, Eval("2 + [Log data|TT101@Plant:2:0|Average] * 2", objects));
            // Subtraction groups to the left: (8 - 3) - 2 = 3, where 8 - (3 - 2) would give 7.
            Assert.Equal(3, Eval("8 - 3 - 2", objects));
            Assert.Equal(11, Eval("8 - (-3)", objects));
            Assert.Equal(-6, Eval("2 * (-3)", objects));
            // Powers group to the right: 2 ^ (3 ^ 2) = 2 ^ 9 = 512, where (2 ^ 3) ^ 2 would give
            // 64.
            Assert.Equal(512, Eval("2 ^ 3 ^ 2", objects));
            // Unary minus applies to the whole group in parentheses: -(10 - 4) = -6.
            Assert.Equal(-6, Eval("-([Log data|TT101@Plant:2:0|Average] - [BCL data|PT-102@Boiler(1):1:0|Maximum])", objects));
            Assert.Equal(2.5, Eval("[Log data|TT101@Plant:2:0|Average] / [BCL data|PT-102@Boiler(1):1:0|Maximum]", objects));
            // Division of two whole numbers keeps the fraction (1.5, not 1).
            Assert.Equal(1.5, Eval("3 / 2", objects));
            // an object without a value makes the whole expression without a value
            objects["Log data|TT101@Plant:2:0|Average"] = double.NaN;
            Assert.True(double.IsNaN(Eval("1 + [Log data|TT101@Plant:2:0|Average]", objects)));
        }

        private static string Check(string expression)
        {
            string near;
            // The result is an error key, or an empty string when the expression passes.
            return ExpressionEvaluator.m_ValidateExpression(expression, out near);
        }

        [Fact]
        public void ExpressionCheck_NamesTheFault()
        {
            // "pi" is taken as a name, and parentheses, decimals and an object all pass together.
            Assert.Equal("", Check("([Log data|A@B:1:0|Sum] - 2) * 3.5 / pi"));
            Assert.Equal("", Check("-[Log data|A@B:1:0|Sum]"));
            // Input that is only whitespace counts as blank.
            Assert.Equal("IDS_EXPR_CANNOT_BLANK", Check("  "));
            Assert.Equal("IDS_EXPR_CANNOTSTART_WITH_BINARY_OPERATOR", Check("* 2"));
            Assert.Equal("IDS_EXPR_CANNOTEND_WITH_BINARY_OPERATOR", Check("[Log data|A@B:1:0|Sum] +"));
            Assert.Equal("IDS_EXPR_MULTIPLE_OPER", Check("2 + * 3"));
            Assert.Equal("IDS_MISSING_OPER_BTWN_OBJ", Check("[Log data|A@B:1:0|Sum] [Log data|C@B:1:0|Sum]"));
            // A number followed directly by an object gets the same key as two objects with no
            // operator between them.
            Assert.Equal("IDS_MISSING_OPER_BTWN_OBJ", Check("2 [Log data|A@B:1:0|Sum]"));
            string near;
            Assert.Equal("IDS_EXPRINVALID_NEAR", ExpressionEvaluator.m_ValidateExpression("2 + [Log data|A@B:1:0|Sum", out near));
            // The near text is the unclosed bracket fragment, running up to the end of the input.
            Assert.Equal("[Log data|A@B:1:0|Sum", near);
            Assert.Equal("IDS_EXPRINVALID_NEAR", Check("(2 + 3"));
            // An unclosed parenthesis and an unknown bare word both fall to the generic near
            // error.
            Assert.Equal("IDS_EXPRINVALID_NEAR", Check("2 + x"));
        }

        /// <summary>
        /// The arguments come in pairs of (minutes, value), so their count must be even. Rows keep
        /// the order they are given in, not time order.
        /// </summary>
        private static DataTable Values(params object[] timeAndValue)
        {
            DataTable table = new DataTable();
            table.Columns.Add("DVAL", typeof(double));
            table.Columns.Add("DATE", typeof(DateTime));
            DateTime t0 = new DateTime(2024, 5, 1, 8, 0, 0);
            for (int i = 0; i < timeAndValue.Length; i += 2)
                table.Rows.Add(Convert.ToDouble(timeAndValue[i + 1]), t0.AddMinutes(Convert.ToDouble(timeAndValue[i])));
            return table;
        }

        private static string At(int minutes)
        {
            // The same base time as in Values, turned into a string in the current culture, as the
            // event table's time columns are compared by string.
            return new DateTime(2024, 5, 1, 8, 0, 0).AddMinutes(minutes).ToString();
        }

        [Fact]
        public void Events_PairStartWithNextEnd_NumberedInTimeOrder()
        {
            // one object: on at 10 (and still on at 20), off at 30, on at 50, off at 70
            DataTable pump = Values(70, 0, 10, 1, 20, 1, 30, 0, 50, 1, 0, 0);
            // The rows are out of order; in time order they are 0:0, 10:1, 20:1, 30:0, 50:1, 70:0.
            // The start at 10 holds through 20 and ends at 30; the next start, at 50, ends at 70.
            DataTable events = ReportEventList.m_FindEvents("Run", pump, "=1", pump, "0");
            Assert.Equal(2, events.Rows.Count);
            Assert.Equal(At(10), events.Rows[0]["EventStartTime"]);
            Assert.Equal(At(30), events.Rows[0]["EventStopTime"]);
            // The second event in time is found by its name and by EventNO 2.
            Assert.Equal(At(50), events.Select("EventName = 'Run' and EventNO = 2")[0]["EventStartTime"]);
            Assert.Equal(At(70), events.Select("EventName = 'Run' and EventNO = 2")[0]["EventStopTime"]);

            // separate end object; an end before the start does not count, and an event still on
            // at the end of the data has no stop and is the last one
            DataTable level = Values(5, 80, 25, 95, 40, 99);
            DataTable valve = Values(0, 1, 30, 1, 35, 0);
            // The start condition is written HTML-escaped and is still read as greater than 90.
            // Levels 95 at 25 and 99 at 40 start events. The valve's 1 at 0 comes before 25 and is
            // skipped, and its 1 at 30 ends the first event. No end comes after 40.
            events = ReportEventList.m_FindEvents("High", level, "&gt;90", valve, "=1");
            Assert.Equal(2, events.Rows.Count);
            Assert.Equal(At(25), events.Rows[0]["EventStartTime"]);
            Assert.Equal(At(30), events.Rows[0]["EventStopTime"]);
            Assert.Equal(At(40), events.Rows[1]["EventStartTime"]);
            // An event that is still open has an empty string as its stop time.
            Assert.Equal("", events.Rows[1]["EventStopTime"]);

            // No value is below 0, so the table comes back with zero rows.
            Assert.Equal(0, ReportEventList.m_FindEvents("None", level, "<0", valve, "=1").Rows.Count);
        }

        [Fact]
        public void EventConditions_AreCheckedAsReportFilters()
        {
            Assert.True(ReportEventList.m_IsValidCondition(">=5"));
            // Two comparisons joined by OR make one valid condition.
            Assert.True(ReportEventList.m_IsValidCondition("<3 OR >7"));
            Assert.True(ReportEventList.m_IsValidCondition("1"));
            // An operator with no value after it fails, as does a value that is not a number after
            // "=" on the next line.
            Assert.False(ReportEventList.m_IsValidCondition(">"));
            Assert.False(ReportEventList.m_IsValidCondition("=abc"));
        }
    }
}
