using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace IGSS.Update.Core.localhost
{
    [DebuggerStepThrough]
    [WebServiceBinding(Name = "UpdateIgssServiceSoap", Namespace = "http://www.updates.example/igss/UpdateIGSSv7/")]
    [XmlInclude(typeof(UpdateList))]
    [XmlInclude(typeof(object[]))]
    [GeneratedCode("System.Web.Services", "2.0.50727.42")]
    [DesignerCategory("code")]
    public class UpdateIgssService : SoapHttpClientProtocol
    {
        private SendOrPostCallback GetUpdateListOperationCompleted;

        private SendOrPostCallback GetURLOperationCompleted;

        private SendOrPostCallback GetReleaseNotesOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        public UpdateIgssService()
        {
            this.Url = IGSS.Update.Core.Properties.Settings.Default.updatecore_localhost_UpdateIgssService;
            if (this.IsLocalFileSystemWebService(this.Url))
            {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else
            {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public new string Url
        {
            get { return base.Url; }
            set
            {
                if (this.IsLocalFileSystemWebService(base.Url)
                    && !this.useDefaultCredentialsSetExplicitly
                    && !this.IsLocalFileSystemWebService(value))
                {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }

        public new bool UseDefaultCredentials
        {
            get { return base.UseDefaultCredentials; }
            set
            {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public event GetUpdateListCompletedEventHandler GetUpdateListCompleted;

        public event GetURLCompletedEventHandler GetURLCompleted;

        public event GetReleaseNotesCompletedEventHandler GetReleaseNotesCompleted;

        [SoapDocumentMethod("http://www.updates.example/igss/UpdateIGSSv7/GetUpdateList", RequestNamespace = "http://www.updates.example/igss/UpdateIGSSv7/", ResponseNamespace = "http://www.updates.example/igss/UpdateIGSSv7/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public object[] GetUpdateList(string version)
        {
            object[] results = this.Invoke("GetUpdateList", new object[] { version });
            return (object[])results[0];
        }

        public void GetUpdateListAsync(string version)
        {
            this.GetUpdateListAsync(version, null);
        }

        public void GetUpdateListAsync(string version, object userState)
        {
            if (this.GetUpdateListOperationCompleted == null)
            {
                this.GetUpdateListOperationCompleted = new SendOrPostCallback(this.OnGetUpdateListOperationCompleted);
            }
            this.InvokeAsync("GetUpdateList", new object[] { version }, this.GetUpdateListOperationCompleted, userState);
        }

        private void OnGetUpdateListOperationCompleted(object arg)
        {
            if (this.GetUpdateListCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.GetUpdateListCompleted(this, new GetUpdateListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.updates.example/igss/UpdateIGSSv7/GetURL", RequestNamespace = "http://www.updates.example/igss/UpdateIGSSv7/", ResponseNamespace = "http://www.updates.example/igss/UpdateIGSSv7/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetURL(string version)
        {
            object[] results = this.Invoke("GetURL", new object[] { version });
            return (string)results[0];
        }

        public void GetURLAsync(string version)
        {
            this.GetURLAsync(version, null);
        }

        public void GetURLAsync(string version, object userState)
        {
            if (this.GetURLOperationCompleted == null)
            {
                this.GetURLOperationCompleted = new SendOrPostCallback(this.OnGetURLOperationCompleted);
            }
            this.InvokeAsync("GetURL", new object[] { version }, this.GetURLOperationCompleted, userState);
        }

        private void OnGetURLOperationCompleted(object arg)
        {
            if (this.GetURLCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.GetURLCompleted(this, new GetURLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://www.updates.example/igss/UpdateIGSSv7/GetReleaseNotes", RequestNamespace = "http://www.updates.example/igss/UpdateIGSSv7/", ResponseNamespace = "http://www.updates.example/igss/UpdateIGSSv7/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] GetReleaseNotes(string sVersion)
        {
            object[] results = this.Invoke("GetReleaseNotes", new object[] { sVersion });
            return (byte[])results[0];
        }

        public void GetReleaseNotesAsync(string sVersion)
        {
            this.GetReleaseNotesAsync(sVersion, null);
        }

        public void GetReleaseNotesAsync(string sVersion, object userState)
        {
            if (this.GetReleaseNotesOperationCompleted == null)
            {
                this.GetReleaseNotesOperationCompleted = new SendOrPostCallback(this.OnGetReleaseNotesOperationCompleted);
            }
            this.InvokeAsync("GetReleaseNotes", new object[] { sVersion }, this.GetReleaseNotesOperationCompleted, userState);
        }

        private void OnGetReleaseNotesOperationCompleted(object arg)
        {
            if (this.GetReleaseNotesCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.GetReleaseNotesCompleted(this, new GetReleaseNotesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }

        private bool IsLocalFileSystemWebService(string url)
        {
            if (url == null || url == string.Empty)
            {
                return false;
            }
            Uri wsUri = new Uri(url);
            if (wsUri.Port >= 1024 && string.Compare(wsUri.Host, "localHost", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return true;
            }
            return false;
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.updates.example/igss/UpdateIGSSv7/")]
    [GeneratedCode("System.Xml", "2.0.50727.42")]
    public class UpdateList
    {
        private string nameField;

        private int versionField;

        private DateTime lastwritetimeField;

        private DateTime creationtimeField;

        private string pathField;

        private long sizeField;

        private string strFileDescriptionField;

        private string strMd5sumField;

        public string name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        public int version
        {
            get { return this.versionField; }
            set { this.versionField = value; }
        }

        public DateTime lastwritetime
        {
            get { return this.lastwritetimeField; }
            set { this.lastwritetimeField = value; }
        }

        public DateTime creationtime
        {
            get { return this.creationtimeField; }
            set { this.creationtimeField = value; }
        }

        public string path
        {
            get { return this.pathField; }
            set { this.pathField = value; }
        }

        public long size
        {
            get { return this.sizeField; }
            set { this.sizeField = value; }
        }

        public string strFileDescription
        {
            get { return this.strFileDescriptionField; }
            set { this.strFileDescriptionField = value; }
        }

        public string strMd5sum
        {
            get { return this.strMd5sumField; }
            set { this.strMd5sumField = value; }
        }
    }
}
