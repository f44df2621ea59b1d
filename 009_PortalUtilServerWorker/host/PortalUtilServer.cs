using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Threading;

namespace PortalUtilServerWorker {
  /// <summary>
  ///    Publishes a CPortalUtilServerWorker (one for all calls) at
  ///    http://localhost:&lt;UtilServerPort&gt;/workerUri, the address the portal asks for. The port is
  ///    read as the portal reads it: setting UtilServerPort of section "IgssPortal\IgssPortal",
  ///    default 8080. Both ends use the binary formatter.
  /// </summary>
  public class PortalUtilServer {
    [System.Runtime.InteropServices.DllImport ("shmemmgr7.dll",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
      private static extern int myGetPrivateProfileInt (string lpSection, string lpItem, int dwDefault, int regDest);

    public static void Main () {
      int port = 8080;
      try {
        port = myGetPrivateProfileInt ("IgssPortal\\IgssPortal", "UtilServerPort", 8080, 0);
      }
      catch {}

      Hashtable props = new Hashtable ();
      props["port"] = port;
      ChannelServices.RegisterChannel (new HttpChannel (props, new BinaryClientFormatterSinkProvider (),
                                                        new BinaryServerFormatterSinkProvider ()), false);
      RemotingConfiguration.RegisterWellKnownServiceType (typeof (CPortalUtilServerWorker), "workerUri",
                                                          WellKnownObjectMode.Singleton);
      Console.WriteLine ("PortalUtilServer: worker at http://localhost:"+port+"/workerUri");
      Thread.Sleep (Timeout.Infinite);
    }
  }
}
