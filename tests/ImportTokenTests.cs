/*
 * Runs importtoken and reads Settings.xml directly. This checks how tokens are stored for
 * environment "test", and that a missing /F stores nothing.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Jalrator.Tools.RemoteCmd.Tests {
	public class ImportTokenTests {
		private static string[] Tokens(RemoteCmdRunner runner) {
			// Returns the Token attribute of every Environment named "test". Load throws if
			// Settings.xml is absent.
			return XDocument.Load(runner.SettingsFile).Descendants("Environment")
				.Where(env => (string)env.Attribute("Name") == "test")
				.Select(env => (string)env.Attribute("Token")).ToArray();
		}

		[Fact]
		public void ImportTokenStoresItEncryptedAndReplacesItOnASecondImport() {
			var runner = new RemoteCmdRunner();
			File.WriteAllText(runner.PathOf("first.xml"), "<token><data>first</data></token>");
			File.WriteAllText(runner.PathOf("second.xml"), "<token><data>second</data></token>");

			runner.Run("/Otest importtoken /Ffirst.xml", out var output);
			var first = Tokens(runner);
			runner.Run("/Otest importtoken /Fsecond.xml", out _);
			var second = Tokens(runner);

			Assert.Contains("Token imported successfully for environment 'test'", output);
			Assert.Single(first);
			// The stored value must not be the raw token XML.
			Assert.DoesNotContain("<token>", first[0]);
			Assert.Single(second);
			// Single on both reads shows that the second import replaced the entry rather than
			// adding one.
			Assert.NotEqual(first[0], second[0]);
		}

		[Fact]
		public void ImportTokenWithoutFileStoresNothing() {
			var runner = new RemoteCmdRunner();

			runner.Run("/Otest importtoken", out var output);

			Assert.Contains("No -F parameter found, please provide the file to import for your environment", output);
			// The existence check comes first, so Tokens is never called on a missing file.
			Assert.True(!File.Exists(runner.SettingsFile) || !Tokens(runner).Any());
		}
	}
}
