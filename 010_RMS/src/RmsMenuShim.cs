using System;

namespace RmsMenu
{
    /// <summary>
    /// The helpers ErrorExceptionDetails (compiled from 011_RmsMenu) calls, answered by the add-in's
    /// Utilities inside the RMS assembly.
    /// </summary>
    class RmsMenuUtilities
    {
        public static string GetString(string strName)
        {
            return RMS.Utilities.GetString(strName);
        }

        public static string m_getReportDirectory()
        {
            return RMS.Utilities.m_getReportDirectory();
        }
    }
}

namespace RMS
{
    /// <summary>
    /// The error dialog under the add-in's namespace: the one copy, RmsMenu.ErrorExceptionDetails.
    /// </summary>
    public class ErrorExceptionDetails : RmsMenu.ErrorExceptionDetails
    {
        public ErrorExceptionDetails(Exception ex)
            : base(ex)
        {
        }
    }
}
