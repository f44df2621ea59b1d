using System;
using System.Collections.Generic;
using IGSS.Update.Core.localhost;

namespace IGSS.Update.Core
{
    /// <summary>
    /// Runs the version check on its own thread: StartDelegate with the server list and the
    /// local list, then EndDelegate. An exception is logged, as nothing above the thread
    /// would catch it.
    /// </summary>
    public class StartCheck
    {
        private object[] m_updates;
        private List<UpdateList> m_list;
        public StartCheckDelegate StartDelegate;
        public EndCheckDelegate EndDelegate;

        public StartCheck(object[] updates, List<UpdateList> list)
        {
            m_updates = updates;
            m_list = list;
        }

        public void StartTheCheck()
        {
            try
            {
                StartDelegate(m_updates, m_list);
            }
            catch (Exception e)
            {
                Log.GetLogger().WriteLogFile((int)LOGLEVEL.FATAL_ERROR, e.Message + e.StackTrace);
            }
            if (EndDelegate != null)
                EndDelegate();
        }
    }

    /// <summary>
    /// Fetches the server's update list on its own thread into Updates, then calls EndDelegate.
    /// </summary>
    public class StartUpdates
    {
        public StartGetUpdatesDelegate StartDelegate;
        public EndCheckDelegate EndDelegate;
        public object[] Updates;

        public void StartTheCheck()
        {
            try
            {
                Updates = StartDelegate();
            }
            catch (Exception e)
            {
                Log.GetLogger().WriteLogFile((int)LOGLEVEL.FATAL_ERROR, e.Message + e.StackTrace);
            }
            if (EndDelegate != null)
                EndDelegate();
        }
    }

    /// <summary>
    /// Runs the transfer on its own thread and hands its result to EndDelegate; an exception
    /// counts as a failed transfer.
    /// </summary>
    public class StartTransfer
    {
        public List<UpdateList> downloadList;
        public StartDelegate StartDelegate;
        public EndDelegate EndDelegate;

        public void StartTheTransfer()
        {
            bool status = false;
            try
            {
                status = StartDelegate();
            }
            catch (Exception e)
            {
                Log.GetLogger().WriteLogFile((int)LOGLEVEL.FATAL_ERROR, e.Message + e.StackTrace);
            }
            if (EndDelegate != null)
                EndDelegate(status);
        }
    }
}
