using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace RainbowDock.Tests.ShellJobs
{
    /// <summary>
    /// Test-only update web server (nothing in the project serves updates): on 127.0.0.1:Panel.UpdatePort
    /// it serves the version file and the zip under the names the panel asks for
    /// (rainbowdock_version_v2.txt, rainbowdock_v2.zip). The zip holds an AutoUpdate.exe stand-in that
    /// writes its command line to "started.txt" beside itself.
    /// </summary>
    public sealed class UpdateServer : IDisposable
    {
        /// <summary>
        /// Sent ASCII-encoded as the whole body of the version path, with no line break; setting it
        /// to the panel's own version gives the up-to-date case.
        /// </summary>
        public string Version = "9.9.0.0";
        /// <summary>
        /// Lets a test send the zip bytes under another content type.
        /// </summary>
        public string ZipContentType = "application/zip";
        private readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Read anew on every request, so an array a test assigns later is what the next download
        /// receives.
        /// </summary>
        public byte[] Zip;

        public UpdateServer()
        {
            Zip = BuildZip();
            // The prefix must be added before Start, and it limits the listener to the loopback
            // address at that one port.
            listener.Prefixes.Add("http://127.0.0.1:" + Panel.UpdatePort + "/");
            listener.Start();
            // A background thread cannot keep the test process alive while it is blocked in
            // GetContext.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                // GetContext throws once Dispose has stopped the listener; returning ends the
                // thread.
                try { ctx = listener.GetContext(); } catch { return; }
                // Only the path is compared, so a query string does not change the answer.
                string path = ctx.Request.Url.AbsolutePath;
                byte[] body = null;
                if (path == "/rainbowdock_version_v2.txt") { body = Encoding.ASCII.GetBytes(Version); ctx.Response.ContentType = "text/plain"; }
                else if (path == "/rainbowdock_v2.zip") { body = Zip; ctx.Response.ContentType = ZipContentType; }
                // Any other path gets a 404 with an empty body.
                if (body == null) ctx.Response.StatusCode = 404;
                else
                {
                    ctx.Response.ContentLength64 = body.Length;
                    // A HEAD request still gets the length header but no body.
                    if (ctx.Request.HttpMethod != "HEAD") ctx.Response.OutputStream.Write(body, 0, body.Length);
                }
                // Closing ends the response, so the client stops waiting for more bytes.
                ctx.Response.Close();
            }
        }

        private static byte[] BuildZip()
        {
            // A fresh folder name per build keeps one run's files apart from another's.
            string dir = Path.Combine(Path.GetTempPath(), "so-upd-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                Directory.CreateDirectory(Path.Combine(dir, "RainbowDock"));
                string exe = Path.Combine(dir, "RainbowDock", "AutoUpdate.exe");
                const string source = @"/* stands in for the updater AutoUpdate builds: records how it was started */
class P { static void Main(string[] a) { System.IO.File.WriteAllText(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, ""started.txt""), string.Join(""|"", a)); } }";
                // No assemblies are referenced, because the source uses only System.IO and
                // System.AppDomain.
                var options = new CompilerParameters { GenerateExecutable = true, OutputAssembly = exe };
                CompilerResults built = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(options, source);
                // Only the first compiler error goes into the message.
                if (built.Errors.HasErrors) throw new Exception("stand-in updater did not compile: " + built.Errors[0]);
                // ZipFile (System.IO.Compression.FileSystem), loaded by name: the test project does not reference it
                string zipFile = dir + ".zip";
                // The archive is written beside dir rather than inside it, so CreateFromDirectory
                // never packs its own output.
                Type zipType = System.Reflection.Assembly.Load("System.IO.Compression.FileSystem, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089").GetType("System.IO.Compression.ZipFile");
                // Entries are stored relative to dir, so the archive's top level is the subfolder
                // holding AutoUpdate.exe.
                zipType.GetMethod("CreateFromDirectory", new[] { typeof(string), typeof(string) }).Invoke(null, new object[] { dir, zipFile });
                byte[] bytes = File.ReadAllBytes(zipFile);
                // The bytes stay in memory, so the zip file and, in the finally block, the folder
                // can both be removed.
                File.Delete(zipFile);
                return bytes;
            }
            finally { Directory.Delete(dir, true); }
        }

        public void Dispose()
        {
            // Stop makes the blocked GetContext throw, which ends Serve.
            listener.Stop();
            listener.Close();
        }
    }
}
