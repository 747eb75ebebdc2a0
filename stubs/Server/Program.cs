// Stand-in for the app's outside services, in one process on this machine: the content API
// (projects, project infos, images, documents, the broken-lift feed) from the files in data/, the
// transit trip API, which computes each trip from the stops in data/stops.json, and the map
// services the bindings call (Services.cs).
// Port: first argument or CYTETIA_PORT (default 5080).
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Server
{
    public static class Program
    {
        static readonly string Data = Path.Combine(AppContext.BaseDirectory, "data");
        static readonly System.Collections.Concurrent.ConcurrentDictionary<string, JObject> json = new System.Collections.Concurrent.ConcurrentDictionary<string, JObject>();

        /// <summary>A JSON file of data/, read once.</summary>
        internal static JObject DataFile(string name) => json.GetOrAdd(name, n => JObject.Parse(System.IO.File.ReadAllText(Path.Combine(Data, n))));

        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("CYTETIA_PORT") ?? "5080";
            var listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            Console.WriteLine("stand-in servers on http://localhost:" + port + "/");
            while (true)
            {
                var context = listener.GetContext();
                System.Threading.Tasks.Task.Run(() => Serve(context));
            }
        }

        static void Serve(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                var (status, type, body) = Answer(context.Request.Url);
                response.StatusCode = status;
                response.ContentType = type;
                response.OutputStream.Write(body, 0, body.Length);
            }
            catch (Exception e)
            {
                response.StatusCode = 500;
                var body = Encoding.UTF8.GetBytes(e.Message);
                response.OutputStream.Write(body, 0, body.Length);
            }
            response.Close();
        }

        public static (int status, string type, byte[] body) Answer(Uri url)
        {
            var path = url.AbsolutePath.Trim('/');
            var query = Query(url.Query);
            Match m;
            if ((m = Regex.Match(path, @"^api/v1/(\w+)/(\w+)\.json$")).Success)
                return File(Path.Combine(Data, m.Groups[2].Value + "." + m.Groups[1].Value + ".json"), "application/json");
            if ((m = Regex.Match(path, @"^api/v2/(\w+)/mobile_apps/(\w+)\.json$")).Success)
            {
                var name = m.Groups[2].Value + "." + m.Groups[1].Value + ".json";
                if (!System.IO.File.Exists(Path.Combine(Data, name))) return NotFound();
                var project = DataFile(name);
                var info = new JObject { [":projects"] = new JArray(new JObject { [":id"] = "1", [":name"] = project["name"], [":slug"] = project["name"], [":content_updated_at"] = project["updated_at"] }) };
                return Json(info);
            }
            if (path == "lifts.rss") return File(Path.Combine(Data, "lifts.rss"), "application/rss+xml");
            // Any path ending in .png gets the same 128 by 128 white image, and any .pdf gets a
            // few bytes that only name the path. The image or document stored under that path is
            // not served.
            if (path.EndsWith(".png")) return (200, "image/png", BlankPng(128, 128));
            if (path.EndsWith(".pdf")) return (200, "application/pdf", Encoding.ASCII.GetBytes("%PDF-1.4\n% " + path + "\n%%EOF\n"));
            if (path == "trip") return Trip.Answer(query);
            if (Services.Answer(path, query) is { } service) return service;
            return NotFound();
        }

        internal static System.Collections.Generic.Dictionary<string, string> Query(string query) =>
            query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=', 2))
                .ToDictionary(p => Uri.UnescapeDataString(p[0]), p => p.Length > 1 ? Uri.UnescapeDataString(p[1].Replace('+', ' ')) : "");

        static (int, string, byte[]) File(string file, string type) =>
            System.IO.File.Exists(file) ? (200, type, System.IO.File.ReadAllBytes(file)) : NotFound();

        internal static (int, string, byte[]) Json(JToken json, int status = 200) => (status, "application/json", Encoding.UTF8.GetBytes(json.ToString()));

        static (int, string, byte[]) NotFound() => (404, "text/plain", Encoding.UTF8.GetBytes("not found"));

        /// <summary>A blank (white) PNG of the given size.</summary>
        static byte[] BlankPng(int width, int height)
        {
            var raw = new byte[(width * 3 + 1) * height];
            for (int i = 0; i < raw.Length; i++) raw[i] = (byte)(i % (width * 3 + 1) == 0 ? 0 : 255);
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var header = new MemoryStream();
            header.Write(BigEndian(width)); header.Write(BigEndian(height)); header.Write(new byte[] { 8, 2, 0, 0, 0 });
            Chunk(png, "IHDR", header.ToArray());
            var data = new MemoryStream();
            using (var z = new ZLibStream(data, CompressionLevel.Fastest, true)) z.Write(raw);
            Chunk(png, "IDAT", data.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            var t = Encoding.ASCII.GetBytes(type);
            s.Write(BigEndian(data.Length)); s.Write(t); s.Write(data);
            s.Write(BigEndian((int)Crc(t.Concat(data).ToArray())));
        }

        static byte[] BigEndian(int v) => new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };

        static uint Crc(byte[] bytes)
        {
            uint c = 0xffffffff;
            foreach (var b in bytes)
            {
                c ^= b;
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xedb88320 ^ (c >> 1) : c >> 1;
            }
            return c ^ 0xffffffff;
        }
    }
}
