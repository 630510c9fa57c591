using System;
using System.ServiceModel;
using Jalrator.Tools.JalratorCmdConnectorService;

namespace Jalrator.Tools.RemoteCmd {
    /// <summary>
    /// The command channel.
    /// </summary>
	class CmdChannel : IDisposable {
        
        /// <summary>
        /// The channel factory.
        /// </summary>
		private readonly ChannelFactory<CmdConnectorSoap> _factory;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CmdChannel"/> class.
        /// </summary>
        /// <param name="url">
        /// The url.
        /// </param>
		public CmdChannel(string url) {
			var binding = GetBinding(url);
			_factory = new ChannelFactory<CmdConnectorSoap>(binding, new EndpointAddress(url));
			// The factory is opened before creating the channel; disposing this instance closes
			// the factory and every channel made from it.
			_factory.Open();
			Soap = _factory.CreateChannel();
		}

        /// <summary>
        /// The dispose.
        /// </summary>
		public void Dispose() {
			((IDisposable)_factory)?.Dispose();
		}

        /// <summary>
        /// Gets the soap.
        /// </summary>
		public CmdConnectorSoap Soap { get; }

        /// <summary>
        /// The get binding.
        /// </summary>
        /// <param name="url">
        /// The url.
        /// </param>
        /// <returns>
        /// The <see cref="BasicHttpBinding"/>.
        /// </returns>
		static BasicHttpBinding GetBinding(string url) {
			var httpBinding = new BasicHttpBinding(BasicHttpSecurityMode.None);
			httpBinding.MessageEncoding = WSMessageEncoding.Text;
			// Quotas are raised to int.MaxValue so large attachment archives and state results are
			// not rejected by the default message and reader limits.
			httpBinding.MaxReceivedMessageSize = int.MaxValue;

			httpBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
			httpBinding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
			httpBinding.ReaderQuotas.MaxDepth = int.MaxValue;
			httpBinding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
			httpBinding.ReaderQuotas.MaxStringContentLength = int.MaxValue;

 			// Transport security is used only for URLs starting with "https:" (case-sensitive);
 			// any other scheme, including "HTTPS:", is sent unencrypted.
 			httpBinding.Security.Mode = url.StartsWith("https:") ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None;

			// Long send and receive timeouts allow big uploads and slow responses; a call
			// exceeding them fails with a timeout.
			httpBinding.SendTimeout = new TimeSpan(0, 15, 0);
			httpBinding.ReceiveTimeout = new TimeSpan(0, 20, 0);
			httpBinding.MaxBufferSize = int.MaxValue;

		    return httpBinding;
		}
	}
}
