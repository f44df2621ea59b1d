/*
 * Declares the delegate signatures, enums and small structs shared by the update code, so workers
 * and UI handlers agree on callback shapes. The Callbacks struct groups eight of these delegates
 * so they can be passed around together to report labels, progress, errors and completion.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IGSS.Update.Core.localhost;

namespace IGSS.Update.Core
{
    /// <summary>
    /// All centralized callbacks should be here
    /// </summary>
    public delegate bool StartDelegate();
    public delegate object[] StartGetUpdatesDelegate();
    public delegate void StartCheckDelegate(object[] updates, System.Collections.Generic.List<UpdateList> localList);
    public delegate void EndDelegate(bool bStatus);

    public delegate void ShowContentCallback(string msg, bool bErase);
    public delegate void ShowHeaderCallback(string msg);
    public delegate void ShowControlCallback(Control control, bool show);
    public delegate void SetColorCallback(Color color);
   
    public delegate void SetProgressBarMaxCallback(int val);
    public delegate void SetProgressBarValCallback(int val);
    public delegate void IncrementProgressBarPubCallback(int step);
    public delegate void ChangeProgressBarMaxCallback(ProgressBar aBar,int size);

    /// <summary>
    /// One handler can label every phase, because it receives the name, total size, bytes so far,
    /// rate and a LABELINFO stage.
    /// </summary>
    public delegate void UpdateDownloadLabelCallback(string strName,long size,long bytes,double rate, LABELINFO labelinfo);
    public delegate void HandleErrorCallback(string strErrMsg);
    public delegate void EndCheckDelegate();

    public delegate void ReportException(Object obj);

    /// <summary>
    /// Defines where in the Update the label displays info
    /// </summary>
    public enum LABELINFO
    {
        /// <summary>
        /// No member has the value 3, so casting 3 to LABELINFO gives an unnamed value rather than
        /// a member.
        /// </summary>
        DOWNLOADING=0,
        DECOMPRESSING=1,
        FILEINTEGRITY=2,
        INSTALLING=4,
        CHECKING=5,
    }

    /// <summary>
    /// Fields left unset are null, and invoking a null delegate throws NullReferenceException, so
    /// check each field before calling it.
    /// </summary>
    public struct Callbacks
    {
        public UpdateDownloadLabelCallback updatelabel;
        public EndDelegate doneTransfer;
        public HandleErrorCallback handleError;
        public ShowContentCallback showContent;
        public IncrementProgressBarPubCallback incrementBar;
        public SetProgressBarMaxCallback setProgressMax;
        public SetProgressBarValCallback setProgress;
        public EndCheckDelegate endCheck;
    }

    public enum ICONTYPE
    {
        NORMAL=0,
        EXCLAMATION,
    }

    /// <summary>
    /// Serializable lets a LangOpt, which pairs a language string with an enabled flag, go through
    /// .NET serialization.
    /// </summary>
    [Serializable]
    public struct LangOpt
    {
        public String lang;
        public bool enabled;
    }
}
