using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;

namespace PortalUtilServerWorker {
  /// <summary>
  ///    Client channel sink provider for the portal's http client channel, after the binary
  ///    formatter: reads each answer of the worker to its end and closes it. Mono's binary client
  ///    formatter sink leaves the answer open, so its connection is never freed and the third call
  ///    (two connections per server) waits for ever.
  /// </summary>
  public class ResponseReadingSinkProvider : IClientChannelSinkProvider {
    private IClientChannelSinkProvider next;

    public ResponseReadingSinkProvider () {}
    public ResponseReadingSinkProvider (IDictionary properties, ICollection providerData) {}   // from a config file

    public IClientChannelSinkProvider Next {
      get { return next; }
      set { next = value; }
    }

    public IClientChannelSink CreateSink (IChannelSender channel, string url, object remoteChannelData) {
      return new Sink (next.CreateSink (channel, url, remoteChannelData));
    }

    private class Sink : IClientChannelSink {
      private IClientChannelSink next;

      public Sink (IClientChannelSink next) { this.next = next; }

      public IClientChannelSink NextChannelSink { get { return next; } }
      public IDictionary Properties { get { return next.Properties; } }

      public void ProcessMessage (IMessage msg, ITransportHeaders requestHeaders, Stream requestStream,
                                  out ITransportHeaders responseHeaders, out Stream responseStream) {
        Stream s;
        next.ProcessMessage (msg, requestHeaders, requestStream, out responseHeaders, out s);
        responseStream = new MemoryStream ();
        s.CopyTo (responseStream);
        s.Close ();
        responseStream.Position = 0;
      }

      public void AsyncProcessRequest (IClientChannelSinkStack sinkStack, IMessage msg, ITransportHeaders headers, Stream stream) {
        next.AsyncProcessRequest (sinkStack, msg, headers, stream);
      }

      public void AsyncProcessResponse (IClientResponseChannelSinkStack sinkStack, object state, ITransportHeaders headers, Stream stream) {
        sinkStack.AsyncProcessResponse (headers, stream);
      }

      public Stream GetRequestStream (IMessage msg, ITransportHeaders headers) {
        return next.GetRequestStream (msg, headers);
      }
    }
  }
}
