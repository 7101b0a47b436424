using RalreTra.Common.Messaging.Files;

namespace RalreTra.WcfServiceClient.FileService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="FileService.IFileService")]
    public interface IFileService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFileService/UploadDefaultFile", ReplyAction="http://tempuri.org/IFileService/UploadDefaultFileResponse")]
        UploadDefaultFileResponse UploadDefaultFile(UploadFileMessage request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFileService/UploadDefaultFile", ReplyAction="http://tempuri.org/IFileService/UploadDefaultFileResponse")]
        System.Threading.Tasks.Task<UploadDefaultFileResponse> UploadDefaultFileAsync(UploadFileMessage request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFileService/UploadPredefinedFile", ReplyAction="http://tempuri.org/IFileService/UploadPredefinedFileResponse")]
        UploadPredefinedFileResponse UploadPredefinedFile(UploadFileMessage request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFileService/UploadPredefinedFile", ReplyAction="http://tempuri.org/IFileService/UploadPredefinedFileResponse")]
        System.Threading.Tasks.Task<UploadPredefinedFileResponse> UploadPredefinedFileAsync(UploadFileMessage request);
    }
}
