/*
 * Shared by the HTTP stand-ins in stubs/ (LicenceServer, Im1Service): listens at the prefix and hands
 * each request to the stand-in's answer on a background thread.
 */
using System;
using System.Net;
using System.Threading;

namespace StandIns
{
    internal static class HttpStandIn
    {
        public static HttpListener Serve(string prefix, Action<HttpListenerContext> answer)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try { answer(listener.GetContext()); }
                    catch (Exception) { }
                }
            }) { IsBackground = true }.Start();
            return listener;
        }
    }
}
