using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.Utils.Materials;
using Vellevia.UsbDev;
using VelnoTix.Materials;
using VelnoTix.Utils;
using Xunit;

namespace Vellevia.Tests
{
    /// <summary>
    /// Starts stubs/ServiceStandIn on a free loopback port and sends the program's web requests through it,
    /// as http_proxy does for a run; its certificate is trusted for the tests' requests only.
    /// </summary>
    public class ServiceStandInFixture : IDisposable
    {
        public readonly string OutDir = Path.Combine(Path.GetTempPath(), "standin-out-" + Guid.NewGuid().ToString("N"));
        readonly Process standIn;
        /// <summary>
        /// The field initialiser runs before the constructor replaces the proxy, so this keeps the
        /// program's own proxy for Dispose.
        /// </summary>
        readonly IWebProxy programProxy = WebRequest.DefaultWebProxy;

        public ServiceStandInFixture()
        {
            // Two folder levels up from the test output folder.
            string home = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "stubs", "ServiceStandIn"));
            // It ends by itself after the longest test run, should this process end without disposing it.
            standIn = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(home, "bin", "ServiceStandIn.exe") + "\" --port 0 --seconds 900 --out \"" + OutDir + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            standIn.BeginErrorReadLine();
            // The first line names the listening address; if the stream has closed this gives "",
            // and int.Parse then throws.
            string first = standIn.StandardOutput.ReadLine() ?? "";
            // A background thread reads the rest of standard output so that pipe never fills
            // either, without keeping the test process alive.
            new System.Threading.Thread(() => standIn.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();
            int port = int.Parse(Regex.Match(first, @"127\.0\.0\.1:(\d+)").Groups[1].Value);
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
            string trusted = new X509Certificate2(Path.Combine(home, "data", "standin.crt")).GetCertHashString();
            ServicePointManager.ServerCertificateValidationCallback = (s, cert, chain, errors) => cert != null && cert.GetCertHashString() == trusted;
        }

        public void Dispose()
        {
            // Proxy and callback are restored before the process is ended.
            WebRequest.DefaultWebProxy = programProxy;
            ServicePointManager.ServerCertificateValidationCallback = null;
            standIn.Kill();
            standIn.Dispose();
        }
    }

    [Collection("MainWindow")]
    public class ServiceStandInTests : IClassFixture<ServiceStandInFixture>
    {
        readonly MainWindowFixture main;
        readonly ServiceStandInFixture standIn;

        public ServiceStandInTests(MainWindowFixture main, ServiceStandInFixture standIn)
        {
            this.main = main;
            this.standIn = standIn;
        }

        /// <summary>The program's network check looks up www.baidu.com; the README maps it to this machine.</summary>
        static void NetworkCheckPasses()
        {
            // Only a DNS lookup; a SocketException becomes a failure naming the hosts entry the
            // check needs.
            try { Dns.GetHostEntry("www.baidu.com"); }
            catch (System.Net.Sockets.SocketException) { Assert.Fail("www.baidu.com must resolve (README: 127.0.0.1 www.baidu.com in /etc/hosts)"); }
        }

        /// <summary>Runs the action and gives the text of the message box it shows, answered with the given button.</summary>
        internal static string MessageBoxOf(Action action, DialogResult answer)
        {
            // Stays null if no box opens. The timer ticks until the action returns, so if several
            // boxes open, the last one's text is kept.
            string text = null;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                    if (box == null) return;
                    // The text is read from the form's private msgbox_text field, and setting
                    // DialogResult closes the modal box so the action can return.
                    text = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box);
                    box.DialogResult = answer;
                };
                timer.Start();
                action();
            }
            return text;
        }

        [Fact]
        public void UpdateCheckOffersTheNewerVersionTheStandInHolds()
        {
            NetworkCheckPasses();
            string packageName = ShareMemery.PackageName;
            ShareMemery.PackageName = ShareMemery.PackageName_VelleviaMEditor;
            try
            {
                // The stand-in holds 1.0.0.0 for this package; the program is 0.0.0.0.
                string text = MessageBoxOf(() => main.MenuItem("menuItemUpdateSoft").PerformClick(), DialogResult.Cancel);
                // The expected text is looked up through MultiLanguage, so the check holds in
                // whichever language is loaded.
                Assert.Equal(MultiLanguage.GetContorlText("检测到新版本是否需要更新？"), text);
            }
            finally { ShareMemery.PackageName = packageName; }
        }

        [Fact]
        public void UpdateCheckWithTheServiceStoppedShowsItsErrorMessage()
        {
            NetworkCheckPasses();
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // Port 0 takes a free port from the system. Stopping the listener leaves nothing
            // there, so the proxied request is refused.
            var stopped = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            stopped.Start();
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)stopped.LocalEndpoint).Port);
            stopped.Stop();
            try
            {
                string text = MessageBoxOf(() => main.MenuItem("menuItemUpdateSoft").PerformClick(), DialogResult.OK);
                Assert.Equal(MultiLanguage.GetContorlText("版本检测时出现错误"), text);
            }
            finally { WebRequest.DefaultWebProxy = proxy; }
        }

        /// <summary>Runs the test with the program's material catalogue folder empty, and puts the old one back after.</summary>
        static void WithEmptyCatalogue(Action test)
        {
            // The kept copy gets a unique suffix so it never lands on an older one.
            string dir = MaterialProvider.MaterialsDir, kept = dir + "-kept-" + Guid.NewGuid().ToString("N");
            if (Directory.Exists(dir)) Directory.Move(dir, kept);
            // Reload makes the provider see the empty folder.
            MaterialProvider.Reload();
            try { test(); }
            finally
            {
                // Whatever the test wrote is deleted before the kept folder moves back; if there
                // was no catalogue to begin with, none is put back.
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
                if (Directory.Exists(kept)) Directory.Move(kept, dir);
                MaterialProvider.Reload();
            }
        }

        [Fact]
        public void MaterialSyncWritesTheStandInEntriesIntoTheCatalogue()
        {
            WithEmptyCatalogue(() =>
            {
                var log = new List<string>();
                // The log lines collected through log.Add become the failure message.
                Assert.True(MaterialSyncTool.Run(log.Add), string.Join("\n", log));

                var root = JsonConvert.DeserializeObject<MaterialRoot>(File.ReadAllText(Path.Combine(MaterialProvider.MaterialsDir, "materials.json")));
                MaterialSeries g = root.Series.Single(s => s.PrinterSeries == "G_DPI_200");
                Assert.Equal(new[] { "VT-G4030", "VT-G5025" }, g.Kinds.SelectMany(k => k.Models).Select(m => m.ID).ToArray());
                Assert.Equal(new[] { "间隙标签", "连续纸" }, g.Kinds.Select(k => k.KindName).ToArray());
                Assert.Equal(new[] { "Gap labels", "Continuous paper" }, g.KindsEn.Select(k => k.KindName).ToArray());
                Assert.Equal("VT-T1240", root.Series.Single(s => s.PrinterSeries == "T50").Kinds.Single().Models.Single().ID);
                Assert.True(File.Exists(Path.Combine(MaterialProvider.ImagesDir, "vt-g4030-thumb.png")));
                // The entry written under G_DPI_200 is also found when asking for series
                // G_DPI_300.
                Assert.True(MaterialProvider.ContainsInCurrentTree(PrinterSeries.G_DPI_300, "VT-G4030"));
                // The New dialog lists what the sync wrote.
                var kinds = PrinterManager.GetLabelKinds(new PrinterSerieVO { PrinterSerie = PrinterSeries.T50 }, false);
                // GetLabelKinds is called with false here, while NewLabel in the catalogue tests
                // passes true.
                Assert.Contains(kinds.SelectMany(k => k.PageModels), m => m.ID == "VT-T1240");
            });
        }

        [Fact]
        public void MaterialSearchFetchesTheOneEntryByItsCode()
        {
            WithEmptyCatalogue(() =>
            {
                // A lower-case code still finds the entry, which comes back with its upper-case ID
                // and is added to T50's catalogue tree.
                PageModelData found = MaterialSyncTool.FetchAndAddMaterial("vt-t1240", PrinterSeries.T50, out _);
                Assert.Equal("VT-T1240", found.ID);
                Assert.True(MaterialProvider.ContainsInCurrentTree(PrinterSeries.T50, "VT-T1240"));
            });
        }

        [Fact]
        public void AiRecognitionPutsTheTwoTextLinesOnTheLabel()
        {
            string picture = Path.Combine(Path.GetTempPath(), "two-lines-" + Guid.NewGuid().ToString("N") + ".png");
            using (var bmp = new Bitmap(700, 220))
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font(FontFamily.GenericSansSerif, 36))
            {
                g.Clear(Color.White);
                g.DrawString("HELLO LABEL", font, Brushes.Black, 30, 30);
                g.DrawString("PRICE 42", font, Brushes.Black, 30, 120);
                bmp.Save(picture, ImageFormat.Png);
            }
            var area = main.OpenCopy(out _).DrawArea;
            // The layer's item count before recognition marks where the added items start.
            int before = area.ActiveLayer.Graphics.Count;

            // As the AI识图 item does: the picture is corrected first, then recognised.
            AIRecognitionResult result;
            // The corrected bitmap is disposed once recognition has applied its result to the
            // drawing area.
            using (Bitmap corrected = AIRecognitionUtil.CorrectImage(picture, 30000))
                result = AIRecognitionUtil.RecognizeCorrectedAndApply(area, corrected, null);

            Assert.True(result.Success, result.ErrorMessage);
            Assert.Equal(2, result.AddedTextCount);
            var texts = Enumerable.Range(0, area.ActiveLayer.Graphics.Count).Skip(before)
                .Select(i => area.ActiveLayer.Graphics[i]).OfType<DrawText>().Select(t => t.Text.TrimEnd('\0')).ToList();
            // The lines are sorted before comparing, so the order in which recognition adds them
            // does not matter.
            Assert.Equal(new[] { "HELLO LABEL", "PRICE 42" }, texts.OrderBy(t => t).ToArray());
        }

        [Fact]
        public void PrintUsageUploadIsRecordedByTheStandIn()
        {
            NetworkCheckPasses();
            // The counter is set to 3 first, so the upload carries that count.
            ShareMemery.PCUserAction.PrintLabelCount = 3;
            using (var window = new frmOEMPrintCrt())
                window.UploadCould();

            // Answered with ResultCode 0, the window clears its counters.
            Assert.Equal(0, ShareMemery.PCUserAction.PrintLabelCount);
            // Exactly one SavePCUserAction record must be in this fixture's out folder, and it
            // must hold the count sent.
            string record = Directory.GetFiles(standIn.OutDir, "*-SavePCUserAction-*").Single();
            Assert.Equal(3, (int)JObject.Parse(File.ReadAllText(record))["PrintLabelCount"]);
        }
    }
}
