using System;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Excel = Microsoft.Office.Interop.Excel;

namespace RMS
{
    /// <summary>
    /// Evaluates the report's expressions. An expression is infix arithmetic (+ - * / ^ and
    /// brackets, numbers, pi and e, worked out by Polisher) over objects written as
    /// "[source|object@area:atom or reduction:table index|reduction]", e.g.
    /// "([Log data|P1@Plant:1:0|Average] + [BCL data|T2@Plant:3:0|Maximum]) / 2". Each object
    /// stands for its reduced value over the whole report period.
    /// </summary>
    public class ExpressionEvaluator
    {
        private const string Operators = "+-*/^";

        /// <summary>
        /// Writes the value of every expression of the workbook's expression list into the cells
        /// that carry its comment ("Expression: name" and the text) and removes those comments.
        /// A value that cannot be worked out (no data) leaves the cell empty.
        /// </summary>
        public static void m_ExpressionValuePopulator(object xlApp, Excel.Workbook RunBook)
        {
            Excel.Worksheet xmlSheet = (Excel.Worksheet)RunBook.Worksheets["xml"];
            string strComment = "";
            Utilities.SetUSCulture();
            Excel.Range listCell = (Excel.Range)xmlSheet.Cells[Defines.XML_EXPRESSION_LIST_ROW, Defines.XML_EXPRESSION_LIST_COL];
            if (listCell.Comment != null)
                strComment = listCell.Comment.Text("", 1, false);
            Utilities.ResetTheCurrentCulture();
            if (strComment == "")
                return;

            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.LoadXml(strComment);
            for (XmlNode child = xDoc.DocumentElement.FirstChild; child != null; child = child.NextSibling)
            {
                string strName = child.FirstChild.InnerText.Trim();
                string strText = child.LastChild.InnerText.Trim();
                // The cell comment starts with this line; the text after it may be older than the
                // stored text, which is the one evaluated.
                string strMarker = "Expression: " + strName + "\n";
                bool bEvaluated = false;
                object value = "";
                for (int nSheet = 1; nSheet <= RunBook.Worksheets.Count; nSheet++)
                {
                    Excel.Worksheet RunSht = (Excel.Worksheet)RunBook.Worksheets[nSheet];
                    if (RunSht.Name == "xml")
                        continue;
                    Utilities.SetUSCulture();
                    Excel.Range RefCell = RunSht.get_Range("a1", "a1");
                    RefCell = (Excel.Range)RunSht.Cells.Find(strMarker, RefCell, Excel.XlFindLookIn.xlComments, Excel.XlLookAt.xlPart,
                        Excel.XlSearchOrder.xlByRows, Excel.XlSearchDirection.xlNext, true, Type.Missing, Type.Missing);
                    Utilities.ResetTheCurrentCulture();
                    while (RefCell != null)
                    {
                        if (!bEvaluated)
                        {
                            double dValue = m_Evaluate(strText, m_ObjectValue);
                            value = double.IsNaN(dValue) || double.IsInfinity(dValue) ? (object)"" : dValue;
                            bEvaluated = true;
                        }
                        Utilities.SetUSCulture();
                        RunSht.Cells[RefCell.Row, RefCell.Column] = value;
                        // The comment goes before the next search, which ends the loop when none
                        // is left.
                        ((Excel.Range)RunSht.Cells[RefCell.Row, RefCell.Column]).Comment.Delete();
                        RefCell = (Excel.Range)RunSht.Cells.Find(strMarker, RefCell, Excel.XlFindLookIn.xlComments, Excel.XlLookAt.xlPart,
                            Excel.XlSearchOrder.xlByRows, Excel.XlSearchDirection.xlNext, true, Type.Missing, Type.Missing);
                        Utilities.ResetTheCurrentCulture();
                    }
                }
            }
        }

        /// <summary>
        /// Works out an expression, taking each object's value from valueOf (given the text
        /// between the brackets). Throws on an expression Polisher cannot read.
        /// </summary>
        public static double m_Evaluate(string strExpression, Func<string, double> valueOf)
        {
            // A new Polisher empties the shared variable table, so the objects go in after it.
            Polisher polisher = new Polisher();
            StringBuilder infix = new StringBuilder();
            int nObject = 0;
            for (int i = 0; i < strExpression.Length; i++)
            {
                if (strExpression[i] == '[')
                {
                    int nEnd = strExpression.IndexOf(']', i);
                    if (nEnd < 0)
                        throw new ArgumentException("Object without closing bracket: " + strExpression.Substring(i));
                    string strVariable = "obj" + nObject++;
                    Polisher.htVariables[strVariable] = valueOf(strExpression.Substring(i + 1, nEnd - i - 1));
                    infix.Append(strVariable);
                    i = nEnd;
                }
                else
                {
                    infix.Append(strExpression[i]);
                }
            }
            // Polisher keeps blanks after an operand as part of it, which a variable name cannot
            // have; blanks before an operator, a bracket or the end go.
            string strInfix = Regex.Replace(infix.ToString(), @"\s+(?=[-+*/^()]|$)", "");
            return polisher.EvalPostfix(polisher.Infix2Postfix(strInfix));
        }

        /// <summary>
        /// Checks an expression as the expression builder saves it. Returns the resource name of
        /// the message for the first fault found, or "" when the expression is valid; strNear is
        /// the text from where an unreadable part begins.
        /// </summary>
        public static string m_ValidateExpression(string strExpression, out string strNear)
        {
            string strText = strExpression.Trim();
            strNear = strText;
            if (strText == "")
                return "IDS_EXPR_CANNOT_BLANK";
            char prev = '\0';
            bool bAfterObject = false;
            for (int i = 0; i < strText.Length; i++)
            {
                char c = strText[i];
                if (c == ' ')
                    continue;
                if (c == '[')
                {
                    strNear = strText.Substring(i);
                    if (strText.IndexOf(']', i) < 0)
                        return "IDS_EXPRINVALID_NEAR";
                    // An object follows an operator, an opening bracket or nothing.
                    if (prev != '\0' && prev != '(' && Operators.IndexOf(prev) < 0)
                        return "IDS_MISSING_OPER_BTWN_OBJ";
                    i = strText.IndexOf(']', i);
                    prev = ']';
                    bAfterObject = true;
                    continue;
                }
                if (c == ']')
                {
                    strNear = strText.Substring(i);
                    return "IDS_EXPRINVALID_NEAR";
                }
                if (bAfterObject && c != ')' && Operators.IndexOf(c) < 0)
                    return "IDS_MISSING_OPER_BTWN_OBJ";
                if (Operators.IndexOf(c) >= 0 && prev != '\0' && Operators.IndexOf(prev) >= 0)
                    return "IDS_EXPR_MULTIPLE_OPER";
                if (prev == '\0' && "*/^".IndexOf(c) >= 0)
                    return "IDS_EXPR_CANNOTSTART_WITH_BINARY_OPERATOR";
                bAfterObject = false;
                prev = c;
            }
            if (Operators.IndexOf(prev) >= 0)
                return "IDS_EXPR_CANNOTEND_WITH_BINARY_OPERATOR";
            strNear = strText;
            try
            {
                m_Evaluate(strText, delegate(string strObject) { return 1.0; });
            }
            catch (Exception)
            {
                return "IDS_EXPRINVALID_NEAR";
            }
            strNear = "";
            return "";
        }

        /// <summary>
        /// The reduced value of one object over the report period, NaN when there is none.
        /// strObject is "source|object@area:atom or reduction:table index|reduction".
        /// </summary>
        private static double m_ObjectValue(string strObject)
        {
            string[] parts = strObject.Split('|');
            string strSource = parts[0];
            string strSpec = parts[1];
            string strReduction = parts[2];
            int nIndexColon = strSpec.LastIndexOf(':');
            int nAtomColon = strSpec.LastIndexOf(':', nIndexColon - 1);
            int nAt = strSpec.LastIndexOf('@', nAtomColon);
            string strName = strSpec.Substring(0, nAt);
            string strArea = strSpec.Substring(nAt + 1, nAtomColon - nAt - 1);
            string strAtomReduction = strSpec.Substring(nAtomColon + 1, nIndexColon - nAtomColon - 1);
            string strIndex = strSpec.Substring(nIndexColon + 1);

            // Hour, day and month values are read through the generic HDM source, whose table
            // ThisWorkbook.hdmType chooses.
            string strHdmType = ThisWorkbook.hdmType;
            if (strSource == "Hour" || strSource == "Day" || strSource == "Month")
            {
                ThisWorkbook.hdmType = strSource;
                strSource = "GenHDM data";
            }
            try
            {
                // Interval "0": one value over the whole report period.
                RMSREPORTS.m_DATASOURCETABLEVALUE(strSource, "0", strName, strReduction, "", "", "", "", false, false, true,
                    strArea, strAtomReduction, strIndex, "");
            }
            finally
            {
                ThisWorkbook.hdmType = strHdmType;
            }
            if (RMSREPORTS.arrObjectDBValue == null || RMSREPORTS.arrObjectDBValue.Length == 0 || RMSREPORTS.arrObjectDBValue[0] == null)
                return double.NaN;
            string strValue = RMSREPORTS.arrObjectDBValue[0]["DVAL"].ToString();
            return strValue == "" ? double.NaN : Convert.ToDouble(strValue);
        }
    }
}
