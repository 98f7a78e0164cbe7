// Stand-in for the home hub and its devices. The devices are a folder: a file named by a device
// type is that device, connected while the file exists, holding its readings one a line, each
// answered once. The app reaches the hub as its HTTP proxy, so any host a request names is
// answered here.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace HomeHub
{
    public static class Hub
    {
        private static readonly TimeSpan LongestWait = TimeSpan.FromSeconds(90);
        private static readonly object FileLock = new object();

        public static void Main(string[] args)
        {
            Start(args[0], int.Parse(args[1])).WaitForShutdown();
        }

        public static WebApplication Start(string devices, int port)
        {
            WebApplicationBuilder builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            WebApplication app = builder.Build();
            app.Urls.Add("http://127.0.0.1:" + port);
            Func<HttpContext, string> device = context => Path.Combine(devices, context.Request.Query["type"].ToString());
            app.MapGet("/ui/devstat", async context =>
            {
                string file = device(context);
                bool connected = await Until(() => File.Exists(file), context.RequestAborted);
                await Answer(context, "devstat", connected ? "0" : "1", "");
            });
            RequestDelegate measure = async context =>
            {
                string file = device(context);
                string reading = null;
                await Until(() => !File.Exists(file) || (reading = Next(file)) != null, context.RequestAborted);
                bool read = reading != null && reading.StartsWith("{") && reading.EndsWith("}");
                await Answer(context, "measure", read ? "0" : "1", read ? "<record><value>" + reading + "</value></record>" : "");
            };
            app.MapGet("/ui/measure", measure);
            app.MapGet("/ui/measure.php", measure);
            app.MapGet("/ui/devcontrol.php", async context =>
            {
                bool connected = File.Exists(device(context));
                if (connected)
                {
                    Console.WriteLine(context.Request.Query["type"] + " switched to " + context.Request.Query["value"]);
                }
                await Answer(context, "devcontrol", connected ? "0" : "1", "");
            });
            app.MapGet("/ui/panicstat", async context =>
            {
                string reading = null;
                await Until(() => (reading = Next(Path.Combine(devices, "PANIC"))) != null, context.RequestAborted);
                await Answer(context, "panicstat", reading ?? "0", "");
            });
            app.Start();
            return app;
        }

        /// <summary>
        /// Waits until the condition holds, at most LongestWait, which stays under the app's own
        /// 100 s request time-out.
        /// </summary>
        private static async Task<bool> Until(Func<bool> condition, CancellationToken aborted)
        {
            DateTime end = DateTime.UtcNow + LongestWait;
            while (!condition())
            {
                if (DateTime.UtcNow > end)
                {
                    return false;
                }
                await Task.Delay(100, aborted);
            }
            return true;
        }

        private static string Next(string file)
        {
            lock (FileLock)
            {
                if (!File.Exists(file))
                {
                    return null;
                }
                string[] lines = File.ReadAllLines(file).Where(l => l.Trim() != "").ToArray();
                if (lines.Length == 0)
                {
                    return null;
                }
                File.WriteAllLines(file, lines.Skip(1));
                return lines[0].Trim();
            }
        }

        private static async Task Answer(HttpContext context, string root, string status, string record)
        {
            string body = "<" + root + "><status>" + status + "</status>" + record + "</" + root + ">";
            Console.WriteLine(context.Request.Path + context.Request.QueryString + " -> " + body);
            context.Response.ContentType = "text/xml";
            await context.Response.WriteAsync(body);
        }
    }
}
