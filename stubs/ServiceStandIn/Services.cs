// ServiceStandIn's answers, written from the program's callers (see Program.cs for what this is):
//   GET  /api/upload/GetPCVersion?nameSpace=…        newest version held for nameSpace (--pc-version, else data/pc-versions.json)
//   GET  /api/upload/GetSystemTemplates?deviceType=… the material entries of data/materials.json that fit the query
//   GET  /api/upload/GetSystemTemplate?templateId=…  the one entry whose ID or Code is templateId
//   GET  /images/<file>                              a picture of data/images (the entries' image URLs point here)
//   POST /ai/service/v1/layout_detection             the upload turned upright by tesseract's orientation check
//   POST /ai/service/v1/analyze_structure            text lines and picture blocks that tesseract finds on the upload
//   POST /api/upload/SavePCUserAction, UpdateMatUseByVersion, UpdateMatUseByDeviceSn: stored in the output folder
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ServiceStandIn
{
    internal static class Services
    {
        public static string DataDir;
        public static string OutDir;
        /// <summary>Given at the start, answers the update check for every nameSpace.</summary>
        public static string PcVersion;
        static int _uploadCount;

        // The fields that pick an entry for a query; the program's entry itself is the rest.
        static readonly string[] Selectors = { "DeviceType", "PackageName", "Lang" };
        static readonly string[] LineClasses = { "ocr_line", "ocr_header", "ocr_caption", "ocr_textfloat" };

        public static Response Handle(Request req, Uri url)
        {
            NameValueCollection q = HttpUtility.ParseQueryString(url.Query);
            string path = url.AbsolutePath;
            string origin = url.GetLeftPart(UriPartial.Authority);
            switch (req.Method + " " + path)
            {
                case "GET /api/upload/GetPCVersion": return NewestVersion(q["nameSpace"]);
                case "GET /api/upload/GetSystemTemplates":
                    return Json(Result(0, null, new JArray(Materials(q).Select(m => ForAnswer(m, origin)))));
                case "GET /api/upload/GetSystemTemplate":
                    JObject one = Materials(q).FirstOrDefault(m => Same(q["templateId"], m["ID"]) || Same(q["templateId"], m["Code"]));
                    return Json(one == null ? Result(1, "no material " + q["templateId"], null) : Result(0, null, ForAnswer(one, origin)));
                case "POST /ai/service/v1/layout_detection": return Upright(req);
                case "POST /ai/service/v1/analyze_structure": return Analyze(req);
                case "POST /api/upload/SavePCUserAction":
                case "POST /api/upload/UpdateMatUseByVersion":
                case "POST /api/upload/UpdateMatUseByDeviceSn":
                    return Record(req, url, path.Substring(path.LastIndexOf('/') + 1));
            }
            if (req.Method == "GET" && path.StartsWith("/images/"))
            {
                string file = Path.Combine(DataDir, "images", Path.GetFileName(HttpUtility.UrlDecode(path)));
                if (File.Exists(file)) return new Response(200, "OK", "image/png", File.ReadAllBytes(file));
            }
            return new Response(404, "Not Found", "text/plain", Encoding.UTF8.GetBytes("no such service: " + path));
        }

        static JObject Result(int code, string error, JToken value)
        {
            return new JObject { ["ResultCode"] = code, ["ErrorMsg"] = error, ["ResultValue"] = value };
        }

        static Response Json(JToken answer)
        {
            return new Response(200, "OK", "application/json; charset=utf-8", Encoding.UTF8.GetBytes(answer.ToString(Newtonsoft.Json.Formatting.None)));
        }

        static JArray Load(string name)
        {
            string file = Path.Combine(DataDir, name);
            return File.Exists(file) ? JArray.Parse(File.ReadAllText(file, Encoding.UTF8)) : new JArray();
        }

        static bool Same(string asked, JToken held)
        {
            return held != null && string.Equals(asked, (string)held, StringComparison.OrdinalIgnoreCase);
        }

        static Response NewestVersion(string nameSpace)
        {
            string newest = PcVersion, remark = null;
            if (newest == null)
            {
                foreach (JObject v in Load("pc-versions.json").OfType<JObject>().Where(v => Same(nameSpace, v["nameSpace"])))
                {
                    if (newest == null || new Version((string)v["PCVersionNo"]) > new Version(newest))
                    {
                        newest = (string)v["PCVersionNo"];
                        remark = (string)v["PCRemark"];
                    }
                }
            }
            if (newest == null) return Json(Result(1, "no version of " + nameSpace, null));
            return Json(Result(0, null, new JObject { ["PCVersionNo"] = newest, ["PCRemark"] = remark }));
        }

        /// <summary>
        /// The entries that fit the query: same device type, package and language, and the class names
        /// and code where the query gives them. The data folder holds materials only.
        /// </summary>
        static IEnumerable<JObject> Materials(NameValueCollection q)
        {
            if (!string.Equals(q["isMaterial"], "true", StringComparison.OrdinalIgnoreCase)) yield break;
            foreach (JObject m in Load("materials.json").OfType<JObject>())
            {
                if (!Same(q["deviceType"], m["DeviceType"]) || !Same(q["packageName"], m["PackageName"]) || !Same(q["lang"], m["Lang"]))
                    continue;
                if (!string.IsNullOrEmpty(q["className1"]) && !Same(q["className1"], m["ClassName1"])) continue;
                if (!string.IsNullOrEmpty(q["className2"]) && !Same(q["className2"], m["ClassName2"])) continue;
                if (!string.IsNullOrEmpty(q["code"]) && !Same(q["code"], m["Code"])) continue;
                yield return m;
            }
        }

        /// <summary>The entry without its selectors, its image names made into URLs of this stand-in.</summary>
        static JObject ForAnswer(JObject m, string origin)
        {
            JObject item = (JObject)m.DeepClone();
            foreach (string s in Selectors) item.Remove(s);
            foreach (string key in new[] { "BackgroundImageUrl", "ThumbnailUrl" })
                if (!string.IsNullOrEmpty((string)item[key])) item[key] = origin + "/images/" + (string)item[key];
            return item;
        }

        // ---------------- AI: tesseract on the uploaded picture ----------------

        static Response Upright(Request req)
        {
            Part part = Part.FirstOf(req);
            if (part == null) return Json(Result(1, "no picture in the request", null));
            string file = SaveTemp(part.Data);
            try
            {
                // "--psm 0" only detects orientation and script; "Rotate: N" is the clockwise turn that makes
                // the text upright. With too little text it finds nothing, and the picture stays as it came.
                Match m = Regex.Match(Tesseract(file, "stdout", "--psm", "0"), @"Rotate:\s*(\d+)");
                int turn = m.Success ? int.Parse(m.Groups[1].Value) : 0;
                if (turn == 0) return new Response(200, "OK", "image/png", part.Data);
                using (Bitmap bmp = new Bitmap(file))
                using (MemoryStream ms = new MemoryStream())
                {
                    bmp.RotateFlip(turn == 90 ? RotateFlipType.Rotate90FlipNone : turn == 180 ? RotateFlipType.Rotate180FlipNone : RotateFlipType.Rotate270FlipNone);
                    bmp.Save(ms, ImageFormat.Png);
                    return new Response(200, "OK", "image/png", ms.ToArray());
                }
            }
            finally { File.Delete(file); }
        }

        static Response Analyze(Request req)
        {
            Part part = Part.FirstOf(req);
            if (part == null) return Json(Result(1, "no picture in the request", null));
            string file = SaveTemp(part.Data);
            string hocr;
            try { hocr = Tesseract(file, "stdout", "hocr"); }
            finally { File.Delete(file); }
            if (string.IsNullOrEmpty(hocr)) return Json(Result(1, "tesseract read nothing", null));

            XmlDocument doc = new XmlDocument { XmlResolver = null };
            using (XmlReader reader = XmlReader.Create(new StringReader(hocr), new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                doc.Load(reader);
            int width = 0, height = 0;
            JArray content = new JArray();
            foreach (XmlElement e in doc.GetElementsByTagName("*").OfType<XmlElement>())
            {
                string cls = e.GetAttribute("class");
                int[] box = BBox(e.GetAttribute("title"));
                if (box == null) continue;
                if (cls == "ocr_page") { width = box[2]; height = box[3]; }
                else if (cls == "ocr_photo") content.Add(Block("image", "", box));
                else if (LineClasses.Contains(cls))
                {
                    string text = string.Join(" ", e.GetElementsByTagName("*").OfType<XmlElement>()
                        .Where(w => w.GetAttribute("class") == "ocrx_word").Select(w => w.InnerText.Trim()).Where(w => w.Length > 0));
                    if (text.Length > 0) content.Add(Block("line", text, box));
                }
            }
            JObject value = new JObject
            {
                ["metrics"] = new JArray(new JObject { ["page_image_width"] = width, ["page_image_height"] = height }),
                ["result"] = new JObject
                {
                    ["pages"] = new JArray(new JObject { ["content"] = content }),
                    // tesseract finds no tables
                    ["detail"] = new JArray()
                }
            };
            return Json(Result(0, null, value));
        }

        static JObject Block(string type, string text, int[] b)
        {
            // Four corners, clockwise from the top left.
            return new JObject { ["type"] = type, ["text"] = text, ["pos"] = new JArray(b[0], b[1], b[2], b[1], b[2], b[3], b[0], b[3]) };
        }

        /// <summary>"bbox x0 y0 x1 y1; …" of an hOCR title.</summary>
        static int[] BBox(string title)
        {
            Match m = Regex.Match(title ?? "", @"bbox (\d+) (\d+) (\d+) (\d+)");
            return m.Success ? Enumerable.Range(1, 4).Select(i => int.Parse(m.Groups[i].Value)).ToArray() : null;
        }

        static string SaveTemp(byte[] data)
        {
            string file = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllBytes(file, data);
            return file;
        }

        /// <summary>Runs Debian's tesseract on the file and returns what it prints.</summary>
        static string Tesseract(string file, params string[] args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("tesseract", "\"" + file + "\" " + string.Join(" ", args))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8
            };
            using (Process p = Process.Start(psi))
            {
                p.ErrorDataReceived += (s, e) => { };
                p.BeginErrorReadLine();
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit(60000);
                return output;
            }
        }

        // ---------------- usage uploads ----------------

        static Response Record(Request req, Uri url, string action)
        {
            byte[] data;
            string name;
            if (action == "UpdateMatUseByVersion")
            {
                Part part = Part.FirstOf(req);
                if (part == null) return Json(Result(1, "no file in the request", null));
                data = part.Data;
                name = Path.GetFileName(part.FileName ?? "upload.dat");
            }
            else
            {
                try { JObject.Parse(Encoding.UTF8.GetString(req.Body)); }
                catch (JsonException) { return Json(Result(1, "the body is not a JSON object", null)); }
                data = req.Body;
                name = "body.json";
            }
            string file = DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + Interlocked.Increment(ref _uploadCount) + "-" + action + "-" + name;
            File.WriteAllBytes(Path.Combine(OutDir, file), data);
            File.AppendAllText(Path.Combine(OutDir, "uploads.log"), DateTime.Now.ToString("s") + " " + req.Method + " " + url + " -> " + file + "\n");
            return Json(Result(0, null, null));
        }
    }

    /// <summary>The first part of a multipart/form-data body.</summary>
    internal class Part
    {
        public string FileName;
        public byte[] Data;

        public static Part FirstOf(Request req)
        {
            Match b = Regex.Match(req.Header("Content-Type") ?? "", "boundary=\"?([^\";]+)");
            if (!b.Success) return null;
            byte[] body = req.Body;
            byte[] boundary = Encoding.ASCII.GetBytes("--" + b.Groups[1].Value);
            int start = IndexOf(body, boundary, 0);
            int headEnd = start < 0 ? -1 : IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), start);
            int end = headEnd < 0 ? -1 : IndexOf(body, Encoding.ASCII.GetBytes("\r\n").Concat(boundary).ToArray(), headEnd + 4);
            if (end < 0) return null;
            string head = Encoding.UTF8.GetString(body, start, headEnd - start);
            Match name = Regex.Match(head, "filename=\"([^\"]*)\"");
            return new Part
            {
                FileName = name.Success ? name.Groups[1].Value : null,
                Data = body.Skip(headEnd + 4).Take(end - headEnd - 4).ToArray()
            };
        }

        static int IndexOf(byte[] hay, byte[] needle, int from)
        {
            for (int i = from; i <= hay.Length - needle.Length; i++)
            {
                int j = 0;
                while (j < needle.Length && hay[i + j] == needle[j]) j++;
                if (j == needle.Length) return i;
            }
            return -1;
        }
    }
}
