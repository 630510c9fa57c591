/*
 * Holds one parsed switch: its letter, value, quoting, and whether it came before the action.
 */
namespace Jalrator.Tools.RemoteCmd {
	class Param {
		public bool GeneralOption { get; set; }
		public string Option { get; set; }
		public bool Quotes { get; set; }
		public string Value { get; set; }
	}
}
