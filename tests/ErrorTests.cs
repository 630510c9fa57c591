using System.IO;
using System.Xml.Linq;
using Xunit;

namespace Jalrator.Tools.RemoteCmd.Tests {
	public class ErrorTests : IClassFixture<CmdConnectorStandIn> {
		private readonly RemoteCmdRunner _runner = new RemoteCmdRunner();

		public ErrorTests(CmdConnectorStandIn service) {
			_runner.ImportToken("test", service.Url);
			File.WriteAllText(_runner.PathOf("in.xml"), "<data/>");
		}

		[Fact]
		public void EnvironmentAndTokenErrors() {
			var settings = XDocument.Load(_runner.SettingsFile);
			// Adds an environment named "broken" whose Token attribute is not an imported token.
			// It is saved before any run, so the program reads it from Settings.xml.
			settings.Root.Element("Environments").Add(new XElement("Environment", new XAttribute("Name", "broken"), new XAttribute("Token", "not a token")));
			settings.Save(_runner.SettingsFile);

			// Three failures are checked in turn: no /O option, an environment with no stored
			// token, and a stored token that cannot be read.
			_runner.Run("importxml /Fin.xml", out var noEnvironment);
			_runner.Run("/Ounknown importxml /Fin.xml", out var noToken);
			_runner.Run("/Obroken importxml /Fin.xml", out var invalidToken);

			Assert.Contains("No -O parameter found.", noEnvironment);
			Assert.Contains("No token available for this environment.", noToken);
			Assert.Contains("Token found for environment 'broken' is invalid", invalidToken);
		}

		[Fact]
		public void ActionAndFileErrors() {
			_runner.Run("/Otest frobnicate /Fin.xml", out var unknownAction);
			// "import" without /F is expected to fail with exit code 1.
			var noFileExitCode = _runner.Run("/Otest import", out var noFile);
			// A quoted value is read without its quotes.
			_runner.Run("/Otest importxml /F\\\"missing.xml\\\"", out var fileNotFound);
			// A /F placed before the action names the extra-files folder. Here that folder does
			// not exist.
			_runner.Run("/Otest /Fnofolder import /Fin.xml", out var folderNotFound);

			// This message is in Dutch because the program prints it that way.
			Assert.Contains("Onbekende actie: frobnicate", unknownAction);
			Assert.Contains("Command line text to long", noFile);
			Assert.Equal(1, noFileExitCode);
			// The backslash-quote pairs reach the program as literal quotes. The message shows the
			// name without them, followed by a single newline.
			Assert.Contains("File does not exists: missing.xml\n", fileNotFound);
			Assert.Contains("Import path does not exists.", folderNotFound);
		}

		[Fact]
		public void AFaultFromTheServiceIsShownAndLoggedWithItsDetail() {
			File.WriteAllText(_runner.PathOf("token.xml"), "<token><data>refused</data></token>");
			_runner.Run("/Orefused importtoken /Ftoken.xml", out _);

			_runner.Run("/Orefused /Lgeneral.log definitieimport /Fin.xml", out var output);
			// The "/." option turns on the developer detail in the console output. Without it, the
			// exception type appears only in the /L log.
			_runner.Run("/Orefused /. definitieimport /Fin.xml", out var detailOutput);

			var log = File.ReadAllText(_runner.PathOf("general.log"));
			Assert.Contains("The token is not valid for this service", output);
			Assert.DoesNotContain("FaultException", output);
			Assert.Contains("The token is not valid for this service\r\nDetail:\r\nSystem.ServiceModel.FaultException", log);
			Assert.Contains("(For developers only: additional error information)", detailOutput);
			Assert.Contains("System.ServiceModel.FaultException", detailOutput);
		}

		[Fact]
		public void AnExitCodeFromTheResultIsReturnedWithItsError() {
			File.WriteAllText(_runner.PathOf("empty.xml"), "");

			// /X asks for the input file to be removed. Because the job fails, the last assertion
			// expects the file to survive.
			var exitCode = _runner.Run("/Otest importxml /Fempty.xml /X", out var output);

			Assert.Equal(1, exitCode);
			Assert.Contains("Fout: Input file empty.xml is empty", output);
			Assert.Contains("Done. Exit code 1", output);
			Assert.True(File.Exists(_runner.PathOf("empty.xml")));
		}
	}
}
