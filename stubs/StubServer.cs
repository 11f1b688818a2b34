// Base of the stand-ins in stubs/: a plain HttpListener loop that hands each request to Handle.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Stubs
{
    public abstract class StubServer
    {
        private readonly HttpListener listener = new HttpListener();

        protected StubServer(string prefix)
        {
            listener.Prefixes.Add(prefix.EndsWith("/") ? prefix : prefix + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        private void Serve(HttpListenerContext ctx)
        {
            try { Handle(ctx); }
            catch (Exception ex)
            {
                try { Reply(ctx, 500, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(ex.ToString())); } catch { }
            }
        }

        protected abstract void Handle(HttpListenerContext ctx);

        protected static string ReadBody(HttpListenerRequest req, Encoding encoding)
        {
            using (var ms = new MemoryStream())
            {
                req.InputStream.CopyTo(ms);
                return encoding.GetString(ms.ToArray());
            }
        }

        protected static void Reply(HttpListenerContext ctx, int status, string contentType, byte[] body)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = contentType;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.OutputStream.Close();
        }

        protected static void ReplyJson(HttpListenerContext ctx, int status, string json)
        {
            Reply(ctx, status, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(json));
        }
    }
}
