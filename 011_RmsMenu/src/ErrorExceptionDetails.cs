/*
 * Shows an exception's message, with its stack trace hidden until a button toggles it, and appends
 * an XML record of the exception to a log file named for the day. The constructor copies the
 * message and stack trace into fields, and the Load handler writes the log entry before filling
 * the controls. WriteLog is static, so it can run without the form. It reads the shared static
 * strUserDefinedMessage, so callers set that first. Every failure inside logging is swallowed.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace RmsMenu
{
    public partial class ErrorExceptionDetails : Form
    {
        /// <summary>
        /// Static, so one value is shared by all instances and all WriteLog calls; nothing resets
        /// it after a write, so it repeats in later entries until changed.
        /// </summary>
        public static String strUserDefinedMessage = "";
        private String strExceptionMessage = "";
        private String strExceptionDetails = "";

        Exception exHandling;
        /// <summary>
        /// Starts false, matching Load hiding the details box, so the first click expands.
        /// </summary>
        Boolean bDetailsShown = false;
        
        public ErrorExceptionDetails(Exception ex)
        {
            exHandling = ex;
            strExceptionMessage = exHandling.Message;
            strExceptionDetails = exHandling.StackTrace;
            
            // The fields are captured before InitializeComponent, but the controls only receive
            // them in the Load handler.
            InitializeComponent();
        }

        /// <summary>
        /// Toggles the details box: 333 is the expanded height and 129 the collapsed one.
        /// </summary>
        private void DetailsBtn(object sender, EventArgs e)
        {
            if (!bDetailsShown)
            {
                ErrorBtn.Text = RmsMenuUtilities.GetString("IDS_TXT_ERRORDETAILS");
                ExceptionDetails.Visible = true;
                this.Height = 333;
                bDetailsShown = true;
            }
            else
            {
                ErrorBtn.Text = RmsMenuUtilities.GetString("IDS_TXT_ERRORDETAILS_EXT");
                ExceptionDetails.Visible = false;
                this.Height = 129;
                bDetailsShown = false;
            }
        }

        private void ErrorExceptionDetails_Load(object sender, EventArgs e)
        {
            // Logging runs before the controls are filled; because WriteLog catches everything, a
            // logging failure never stops the form from showing.
            WriteLog(exHandling);
            ExceptionMessage.Text = strExceptionMessage;
            ExceptionDetails.Text = strExceptionDetails;
            ExceptionDetails.Visible = false;
        }

        public static void WriteLog(Exception ex)
        {
            try
            {
                string fileNameYear = DateTime.Today.Year.ToString();
                // Month and day are padded to two digits, so month 3 becomes "03" and file names
                // sort by date.
                string fileNameMonth = ((DateTime.Today.Month.ToString().Length == 1) ? "0" + DateTime.Today.Month.ToString() : DateTime.Today.Month.ToString());
                string fileNameDay = ((DateTime.Today.Day.ToString().Length == 1) ? "0" + DateTime.Today.Day.ToString() : DateTime.Today.Day.ToString());
                String fileName = fileNameYear + "-" + fileNameMonth + "-" + fileNameDay + "Exception.log.xml";

                string file = RmsMenuUtilities.m_getReportDirectory();
                // The name is concatenated directly, so the directory string must already end with
                // a path separator.
                file += fileName;

                //Create nodes And write out raw XML
                //create a new XML document
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.XmlResolver = null;

                //create the root element
                System.Xml.XmlElement elem1 = xmlDoc.CreateElement("Error");
               
                //Create an attribute object, set it's value, And append
                System.Xml.XmlAttribute date = xmlDoc.CreateAttribute("Time");
                date.Value = System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToLongTimeString();
                elem1.Attributes.Append(date);
    
                //Create an attribute object, set it's value, And append
                System.Xml.XmlAttribute message = xmlDoc.CreateAttribute("Message");
                // Only one level of inner exception is used; its message replaces the outer one.
                if (ex.InnerException != null)
                {
                    message.Value = ex.InnerException.Message;
                }
                else
                {
                    message.Value = ex.Message;
                }
                elem1.Attributes.Append(message);

                //Create an exception detail element, set it's value, And append
                System.Xml.XmlElement ExDetail = xmlDoc.CreateElement("ExceptionDetails");
                System.Xml.XmlAttribute ExType = xmlDoc.CreateAttribute("Exception");
                ExType.Value = ex.GetType().ToString();
                ExDetail.Attributes.Append(ExType);

                //Get all exception properties and insert necessary nodes
                foreach (System.Reflection.PropertyInfo info in ex.GetType().GetProperties())
                {
                    try
                    {
                        System.Xml.XmlElement Prop = xmlDoc.CreateElement(info.Name);
                        // Each public property becomes a child element named after it. A null
                        // value throws on ToString, and the empty catch drops just that element.
                        Prop.InnerText = ex.GetType().GetProperty(info.Name).GetValue((ex), null).ToString();
                        ExDetail.AppendChild(Prop);
                    }
                    catch (Exception)
                    {
                        
                    }
                }

                //Create user defined error element node
                System.Xml.XmlElement nodeUserError = xmlDoc.CreateElement("UserDefinedError");
                nodeUserError.InnerText = strUserDefinedMessage;
                ExDetail.AppendChild(nodeUserError);

                elem1.AppendChild(ExDetail);
                                               
                
                //add the node to the document
                System.Xml.XmlElement elemRoot;
                // An existing file for today is loaded and the new Error appended under its root;
                // otherwise a fresh ErrorLog root is created. Each call therefore adds one Error
                // element.
                if (System.IO.File.Exists(file))
                {
                    xmlDoc.Load(file);
                    elemRoot = xmlDoc.DocumentElement;
                    elemRoot.AppendChild(elem1);
                }
                else
                {
                    //create the root element
                    elemRoot = xmlDoc.CreateElement("ErrorLog");
                    
                    //add the node to the document
                    elemRoot.AppendChild(elem1);
                    xmlDoc.AppendChild(elemRoot);
                }
                //save the output to file
                xmlDoc.Save(file);

            }
            catch (Exception)
            {
            }
        }
    }
}
