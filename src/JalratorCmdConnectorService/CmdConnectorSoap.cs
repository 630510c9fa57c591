using System.CodeDom.Compiler;
using System.ServiceModel;

namespace Jalrator.Tools.JalratorCmdConnectorService {
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="urn:Jalrator.Profit.Services", ConfigurationName="JalratorCmdConnectorService.CmdConnectorSoap")]
    public interface CmdConnectorSoap {
        
        [OperationContractAttribute(Action="urn:Jalrator.Profit.Services/GenerateToken", ReplyAction="*")]
        GenerateTokenResponse GenerateToken(GenerateTokenRequest request);
        
        [OperationContractAttribute(Action="urn:Jalrator.Profit.Services/Execute", ReplyAction="*")]
        ExecuteResponse Execute(ExecuteRequest request);
        
        [OperationContractAttribute(Action="urn:Jalrator.Profit.Services/GetState", ReplyAction="*")]
        GetStateResponse GetState(GetStateRequest request);
    }
}
