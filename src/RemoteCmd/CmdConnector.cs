using System.Linq;
using System.Threading;
using Jalrator.Tools.JalratorCmdConnectorService;

namespace Jalrator.Tools.RemoteCmd {
	partial class CmdConnector {
		public CmdConnector(string url) {
			Url = url;
		}

		public string Url { get; set; }

		/// <summary>
		/// Executes a commandline on the remote CmdConnector. The token is retrieved from GenerateToken
		/// </summary>
		public string Execute(string token, string commandLine, byte[] data) {
			var response = "";

			using (var channel = new CmdChannel(Url)) {
				var request = new ExecuteRequest(new ExecuteRequestBody(token, commandLine, data));
				response = channel.Soap.Execute(request).Body.ExecuteResult;
			}

			return response;
		}

		public byte[] GetState(string token, string jobid) {
			using (var channel = new CmdChannel(Url)) {
				var request = new GetStateRequest(new GetStateRequestBody(token, jobid));
				return channel.Soap.GetState(request).Body.GetStateResult;
			}
		}

		/// <summary>
		/// Gets the state of a job as a word: "busy" until the result archive, given in file, is there.
		/// </summary>
		public string GetState(string token, string jobid, out byte[] file) {
			file = GetState(token, jobid);
			return file == null ? "busy" : "ended";
		}

		public void WaitForState(string token, string jobid, out byte[] output, bool showProgress) {
			using (var channel = new CmdChannel(Url)) {
				var request = new GetStateRequest(new GetStateRequestBody(token, jobid));

				var currentPause = 0;
				// Back-off schedule in seconds: the wait grows 1, 5, 10 and so on up to 30, then
				// stays at 30 for every further poll.
				var pauses = new int[] { 1, 5, 10, 15, 20, 25, 30, 30 };
				
				do {
					// The first poll is always delayed at least one second, so results are never
					// read instantly.
					Thread.Sleep(pauses[currentPause] * 1000);
					if (currentPause < pauses.Count() - 1) {
						currentPause++;
					}

					if (showProgress) {
						System.Console.Write(".");
					}

					var response = channel.Soap.GetState(request);
					output = response.Body.GetStateResult;
				} while (output == null);
			}
		}
	}
}
