/*
 * Test fixture that starts the Python site stub and routes this process's web requests through it
 * as a proxy. Tests in the "site" collection share one instance, which is killed and whose data
 * folder is deleted when they finish.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using Xunit;

namespace NicoNicoPun.Tests
{
    /// <summary>
    /// Runs stubs/nicosite.py, the NicoNico site stand-in, on a free loopback port as this
    /// process's proxy, for the tests of the "site" collection.
    /// </summary>
    public class NicoSite : IDisposable
    {
        public const string email = "user@example.com";
        public const string password = "nicopun";
        private readonly Process _process;
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "nicosite-" + Guid.NewGuid().ToString("N"));

        public NicoSite()
        {
            string top = classUtility.getApplicationDirectory();
            // Walks up from the application folder until a folder holding stubs is found.
            while (!Directory.Exists(Path.Combine(top, "stubs")))
            {
                top = Path.GetDirectoryName(top);
            }
            ProcessStartInfo info = new ProcessStartInfo("python3", string.Format("\"{0}\" --dir \"{1}\" --account {2} --password {3}",
                Path.Combine(top, "stubs", "nicosite.py"), _folder, email, password));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            _process = Process.Start(info);
            // The stub prints one line at start; its last space-separated word is the proxy
            // address.
            string line = _process.StandardOutput.ReadLine();
            WebRequest.DefaultWebProxy = new WebProxy("http://" + line.Substring(line.LastIndexOf(' ') + 1));
            // Every server certificate is accepted so HTTPS requests to the stub succeed.
            ServicePointManager.ServerCertificateValidationCallback = delegate { return true; };
        }

        public void Dispose()
        {
            // The process is killed and awaited before its folder is deleted.
            _process.Kill();
            _process.WaitForExit();
            Directory.Delete(_folder, true);
        }
    }

    /// <summary>
    /// Tests marked [Collection("site")] run one after another with a single shared NicoSite.
    /// </summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<NicoSite>
    {
    }
}
