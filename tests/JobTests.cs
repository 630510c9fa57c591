using System.IO;
using Xunit;

namespace Jalrator.Tools.RemoteCmd.Tests {
	public class JobTests : IClassFixture<CmdConnectorStandIn> {
		private readonly RemoteCmdRunner _runner = new RemoteCmdRunner();

		public JobTests(CmdConnectorStandIn service) {
			_runner.ImportToken("test", service.Url);
		}

		[Fact]
		public void ImportSendsTheExtraFilesAndRemovesTheInputFile() {
			Directory.CreateDirectory(_runner.PathOf("extra"));
			File.WriteAllText(_runner.PathOf("extra/one.txt"), "1");
			File.WriteAllText(_runner.PathOf("extra/two.txt"), "22");
			File.WriteAllText(_runner.PathOf("in.xml"), "<data/>");

			// Options before the action are general: /F sets the extra folder and /L the general
			// log. Options after the action belong to the job: /F is the input file, /L the job
			// log, and /X removes the input file.
			var exitCode = _runner.Run("/Otest /Fextra /Lgeneral.log import /Fin.xml /Limport.log /X", out _);

			var log = File.ReadAllText(_runner.PathOf("import.log"));
			Assert.Equal(0, exitCode);
			Assert.Contains("job IMPORT", File.ReadAllText(_runner.PathOf("general.log")));
			// The 7 bytes are the length of "<data/>". Likewise, "1" and "22" give 1 and 2 bytes.
			Assert.Contains("Input file in.xml: 7 bytes", log);
			Assert.Contains("File one.txt: 1 bytes", log);
			Assert.Contains("File two.txt: 2 bytes", log);
			Assert.False(File.Exists(_runner.PathOf("in.xml")));
		}

		[Fact]
		public void ImportXmlWithYReplacesTheLog() {
			File.WriteAllText(_runner.PathOf("in.xml"), "<data/>");
			File.WriteAllText(_runner.PathOf("importxml.log"), "earlier run\r\n");

			// /Y rewrites the job log instead of appending to it. StartsWith shows that no earlier
			// text is kept.
			_runner.Run("/Otest importxml /Fin.xml /Limportxml.log /Y", out _);

			var log = File.ReadAllText(_runner.PathOf("importxml.log"));
			Assert.DoesNotContain("earlier run", log);
			Assert.StartsWith("Input file in.xml: 7 bytes", log);
		}

		// The general /Otest and the action's /O1 are the same letter, kept apart.
		[Fact]
		public void GetConnectorAppendsItsOutputOrReplacesItWithO1() {
			File.WriteAllText(_runner.PathOf("query.txt"), "query");
			File.WriteAllText(_runner.PathOf("out.txt"), "existing\r\n");

			_runner.Run("/Otest getconnector /Iquery.txt /Fout.txt", out _);
			var appended = File.ReadAllText(_runner.PathOf("out.txt"));
			_runner.Run("/Otest getconnector /Iquery.txt /Fout.txt /O1", out _);
			var replaced = File.ReadAllText(_runner.PathOf("out.txt"));

			Assert.Equal("existing\r\nOptions: /Iquery.txt /Fout.txt\r\nquery", appended);
			Assert.Equal("Options: /Iquery.txt /Fout.txt /O1\r\nquery", replaced);
		}

		[Theory]
		[InlineData("definitieimport")]
		[InlineData("customfieldimport")]
		public void DefinitionAndCustomFieldImportsEndDone(string action) {
			File.WriteAllText(_runner.PathOf("definition.xml"), "<definition/>");

			var exitCode = _runner.Run("/Otest " + action + " /Fdefinition.xml", out var output);

			Assert.Equal(0, exitCode);
			// The output uses bare "\n" line endings.
			Assert.EndsWith("Task finished\nDone\n", output);
		}
	}
}
