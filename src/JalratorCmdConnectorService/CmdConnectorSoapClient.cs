#pragma warning disable 1591

namespace Jalrator.Tools.JalratorCmdConnectorService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CmdConnectorSoapClient : System.ServiceModel.ClientBase<Jalrator.Tools.JalratorCmdConnectorService.CmdConnectorSoap>, Jalrator.Tools.JalratorCmdConnectorService.CmdConnectorSoap {
        
        public CmdConnectorSoapClient() {
        }
        
        public CmdConnectorSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CmdConnectorSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CmdConnectorSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CmdConnectorSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Jalrator.Tools.JalratorCmdConnectorService.GenerateTokenResponse Jalrator.Tools.JalratorCmdConnectorService.CmdConnectorSoap.GenerateToken(Jalrator.Tools.JalratorCmdConnectorService.GenerateTokenRequest request) {
            return base.Channel.GenerateToken(request);
        }
        
        public string GenerateToken(string userId, string password, string environmentId, string client) {
            Jalrator.Tools.JalratorCmdConnectorService.GenerateTokenRequest inValue = new Jalrator.Tools.JalratorCmdConnectorService.GenerateTokenRequest();
            inValue.Body = new Jalrator.Tools.JalratorCmdConnectorService.GenerateTokenRequestBody();
            inValue.Body.userId = userId;
            inValue.Body.password = password;
            inValue.Body.environmentId = environmentId;
            inValue.Body.client = client;
            Jalrator.Tools.JalratorCmdConnectorService.GenerateTokenResponse retVal = ((Jalrator.Tools.JalratorCmdConnectorService.CmdConnectorSoap)(this)).GenerateToken(inValue);
            return retVal.Body.GenerateTokenResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Jalrator.Tools.JalratorCmdConnectorService.ExecuteResponse Jalrator.Tools.JalratorCmdConnectorService.CmdConnectorSoap.Execute(Jalrator.Tools.JalratorCmdConnectorService.ExecuteRequest request) {
            return base.Channel.Execute(request);
        }
        
        public string Execute(string token, string commandLine, byte[] attachementArchive) {
            Jalrator.Tools.JalratorCmdConnectorService.ExecuteRequest inValue = new Jalrator.Tools.JalratorCmdConnectorService.ExecuteRequest();
            inValue.Body = new Jalrator.Tools.JalratorCmdConnectorService.ExecuteRequestBody();
            inValue.Body.token = token;
            inValue.Body.commandLine = commandLine;
            inValue.Body.attachementArchive = attachementArchive;
            Jalrator.Tools.JalratorCmdConnectorService.ExecuteResponse retVal = ((Jalrator.Tools.JalratorCmdConnectorService.CmdConnectorSoap)(this)).Execute(inValue);
            return retVal.Body.ExecuteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Jalrator.Tools.JalratorCmdConnectorService.GetStateResponse Jalrator.Tools.JalratorCmdConnectorService.CmdConnectorSoap.GetState(Jalrator.Tools.JalratorCmdConnectorService.GetStateRequest request) {
            return base.Channel.GetState(request);
        }
        
        public byte[] GetState(string token, string commandId) {
            Jalrator.Tools.JalratorCmdConnectorService.GetStateRequest inValue = new Jalrator.Tools.JalratorCmdConnectorService.GetStateRequest();
            inValue.Body = new Jalrator.Tools.JalratorCmdConnectorService.GetStateRequestBody();
            inValue.Body.token = token;
            inValue.Body.commandId = commandId;
            Jalrator.Tools.JalratorCmdConnectorService.GetStateResponse retVal = ((Jalrator.Tools.JalratorCmdConnectorService.CmdConnectorSoap)(this)).GetState(inValue);
            return retVal.Body.GetStateResult;
        }
    }
}

#pragma warning restore 1591
