/*
 * Parses the command line once, at construction, into an optional leading executable, an action
 * word and slash switches, then answers lookups on the switches. Each switch is keyed by its
 * letter plus whether it came before the action, so /x before and after the action are separate
 * entries.
 */
using System.Collections.Generic;

namespace Jalrator.Tools.RemoteCmd {
	class CommandLine {
		private readonly Dictionary<string, Param> _params;
		private readonly string _commandLine;
		private bool _containsExe;

		public CommandLine(string commandLine, bool containsExe) {
			_commandLine = commandLine;
			_containsExe = containsExe;
			_params = new Dictionary<string, Param>();
			SplitCommandLine(commandLine, containsExe);
		}

		public string Action { get; set; }
		public string Exe { get; set; }

		public string GetCommandLine() {
			return _commandLine;
		}

		/// <summary>
		/// Returns null when the switch is absent, while GetValue returns an empty string instead.
		/// </summary>
		public Param GetParam(string option, bool generalOption) {
			_params.TryGetValue(GetParamKey(option, generalOption), out Param param);
			return param;
		}

		public string GetValue(string option, bool generalOption) {
			_params.TryGetValue(GetParamKey(option, generalOption), out Param param);
			return param != null ? param.Value : "";
		}

		/// <summary>
		/// True even for a bare switch such as /v, whose Value stays null.
		/// </summary>
		public bool HasParam(string option, bool generalOption) {
			return _params.ContainsKey(GetParamKey(option, generalOption));
		}

		public bool HasParamWithValue(string option, bool generalOption) {
			_params.TryGetValue(GetParamKey(option, generalOption), out Param param);

			if (param != null && !string.IsNullOrEmpty(param.Value)) {
				return true;
			}

			return false;
		}

		/// <summary>
		/// Builds a key such as "fTrue" for option f before the action.
		/// </summary>
		private string GetParamKey(string option, bool generalOption) {
			return option + generalOption;
		}

		private void SplitCommandLine(string commandLine, bool containsExe) {
			int sp = 0, ep = 0;
			_params.Clear();
			Exe = "";
			Action = "";

			while (sp < commandLine.Length) {
				if (commandLine[sp] == '/') {
					if (commandLine.Length > sp + 1) {
						var param = new Param();

						sp++;
						// Only one character after the slash is the option, and the rest up to a
						// space is its value, so /fout.txt gives f = out.txt.
						param.Option = commandLine.Substring(sp, 1);
						sp++;
						ep = sp;

						while (sp < commandLine.Length && commandLine[sp] != ' ') {
							if (commandLine[sp] == '"') {
								param.Quotes = true;
								sp++;

								while (sp < commandLine.Length && commandLine[sp] != '"') {
									sp++;
								}
							}
							sp++;
						}

						if (sp > ep) {
							if (param.Quotes) {
								// Drops the first and last character: in /f"ab", ep is at the
								// opening quote and sp ends one past the closing quote, giving ab.
								param.Value = commandLine.Substring(ep + 1, sp - ep - 2);
							}
							else {
								param.Value = commandLine.Substring(ep, sp - ep);
							}
						}

						param.GeneralOption = Action.Length == 0;
						// A repeated switch on the same side of the action makes Add throw.
						_params.Add(GetParamKey(param.Option, param.GeneralOption), param);
					}
				}
				else if (sp == 0 && containsExe) {
					ep = sp;

					while (sp < commandLine.Length && commandLine.Substring(sp, 1) != " ") {
						if (commandLine[sp] == '"') {
							sp++;
							while (sp < commandLine.Length && commandLine.Substring(sp, 1) != "\"") {
								sp++;
							}
						}
						sp++;
					}
					Exe = commandLine.Substring(ep, System.Math.Min(sp, commandLine.Length) - ep);
				}
				else {
					if (commandLine[sp] != ' ') {
						ep = sp;
						while (sp < commandLine.Length && commandLine[sp] != ' ') {
							sp++;
						}
						// Each free word overwrites Action, so the last one wins.
						Action = commandLine.Substring(ep, sp - ep);
					}
				}

				sp++;
			}
		}
	}
}
