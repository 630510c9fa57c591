/*
 * Drives RemoteCmd.exe as a child process for the tests. Each RemoteCmdRunner has its own
 * temporary HOME, so Settings.xml and every file a test names live in an isolated folder.
 * ImportToken uses Run to import the fixed test token and then points Settings.xml at a service
 * URL. CmdConnectorStandIn starts the Python stub service on a loopback port and waits for its
 * first output line before tests use it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;

namespace Jalrator.Tools.RemoteCmd.Tests {
	/// <summary>
	/// Runs the built RemoteCmd.exe under Mono with its own HOME, working in that folder.
	/// </summary>
	public class RemoteCmdRunner {
		public const string Token = "<token><version>1</version><data>0123456789ABCDEF</data></token>";

		public RemoteCmdRunner() {
			// The "N" format gives 32 hex digits without dashes, so each runner gets a folder of
			// its own.
			Home = Path.Combine(Path.GetTempPath(), "RemoteCmdTest" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Home);
		}

		public string Home { get; }

		/// <summary>
		/// Run removes XDG_CONFIG_HOME, so Mono places the application data folder at
		/// $HOME/.config, which is where this path points.
		/// </summary>
		public string SettingsFile => Path.Combine(Home, ".config", "JALRATOR Software", "RemoteCmd", "Settings.xml");

		public string PathOf(string name) => Path.Combine(Home, name);

		public int Run(string arguments, out string output) {
			var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RemoteCmd.exe");
			// The arguments are appended as given, so any quoting in the caller's string reaches
			// the program unchanged. Only the exe path is quoted.
			var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments) {
				UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = Home
			};
			info.EnvironmentVariables["HOME"] = Home;
			info.EnvironmentVariables.Remove("XDG_CONFIG_HOME");
			// This Mono option makes file paths match regardless of case and slash direction.
			info.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (var process = Process.Start(info)) {
				// Stderr is read in the background while stdout is read to its end, so neither
				// pipe can fill and stall the process. Stderr text is added after all of stdout,
				// not interleaved with it.
				var error = process.StandardError.ReadToEndAsync();
				output = process.StandardOutput.ReadToEnd() + error.Result;
				process.WaitForExit();
				return process.ExitCode;
			}
		}

		/// <summary>
		/// Imports the test token for the environment and points Settings.xml at the service.
		/// </summary>
		public void ImportToken(string environment, string url) {
			File.WriteAllText(PathOf("token.xml"), Token);
			Run("/O" + environment + " importtoken /Ftoken.xml", out _);
			// The importtoken run must have created Settings.xml; otherwise Load throws.
			var settings = XDocument.Load(SettingsFile);
			settings.Root.SetAttributeValue("URL", url);
			settings.Save(SettingsFile);
		}
	}

	/// <summary>
	/// The stand-in CmdConnector service from stubs/, on a free loopback port, accepting <see cref="RemoteCmdRunner.Token"/>.
	/// </summary>
	public class CmdConnectorStandIn : IDisposable {
		private readonly Process _process;

		public CmdConnectorStandIn() {
			var root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			// Walks up from the test binaries until it finds a folder containing stubs, so the
			// script path below resolves from there.
			while (!Directory.Exists(Path.Combine(root.FullName, "stubs"))) {
				root = root.Parent;
			}
			var tokenFile = Path.GetTempFileName();
			File.WriteAllText(tokenFile, RemoteCmdRunner.Token);
			// Binding port 0 lets the system choose a free port. The listener is stopped so the
			// stub can bind that port itself.
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			var port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			_process = Process.Start(new ProcessStartInfo("python3", $"stubs/cmdconnector_stub.py {port} \"{tokenFile}\"") {
				UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = root.FullName
			});
			// Blocks until the stub prints its first line, so tests do not call the service before
			// it is listening.
			_process.StandardOutput.ReadLine();
			Url = $"http://127.0.0.1:{port}/";
		}

		public string Url { get; }

		public void Dispose() {
			_process.Kill();
			_process.Dispose();
		}
	}
}
