namespace RalreTra.WcfServiceClient.FileService
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    using RalreTra.Common.Messaging.Files;
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class FileServiceClient : System.ServiceModel.ClientBase<IFileService>, IFileService
    {
        
        public FileServiceClient()
        {
        }
        
        public FileServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public FileServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public FileServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public FileServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        UploadDefaultFileResponse RalreTra.WcfServiceClient.FileService.IFileService.UploadDefaultFile(UploadFileMessage request)
        {
            return base.Channel.UploadDefaultFile(request);
        }

        public void UploadDefaultFile(string FileName, System.IO.Stream FileStream)
        {
            UploadFileMessage inValue = new UploadFileMessage();
            inValue.FileName = FileName;
            inValue.FileStream = FileStream;

            ((RalreTra.WcfServiceClient.FileService.IFileService)this).UploadDefaultFile(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadDefaultFileResponse> RalreTra.WcfServiceClient.FileService.IFileService.UploadDefaultFileAsync(UploadFileMessage request)
        {
            return base.Channel.UploadDefaultFileAsync(request);
        }
        
        public System.Threading.Tasks.Task<UploadDefaultFileResponse> UploadDefaultFileAsync(string FileName, System.IO.Stream FileStream)
        {
            UploadFileMessage inValue = new UploadFileMessage();
            inValue.FileName = FileName;
            inValue.FileStream = FileStream;

            return ((RalreTra.WcfServiceClient.FileService.IFileService)this).UploadDefaultFileAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        UploadPredefinedFileResponse RalreTra.WcfServiceClient.FileService.IFileService.UploadPredefinedFile(UploadFileMessage request)
        {
            return base.Channel.UploadPredefinedFile(request);
        }

        public void UploadPredefinedFile(string FileName, System.IO.Stream FileStream)
        {
            UploadFileMessage inValue = new UploadFileMessage();
            inValue.FileName = FileName;
            inValue.FileStream = FileStream;

            ((RalreTra.WcfServiceClient.FileService.IFileService)this).UploadPredefinedFile(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadPredefinedFileResponse> RalreTra.WcfServiceClient.FileService.IFileService.UploadPredefinedFileAsync(UploadFileMessage request)
        {
            return base.Channel.UploadPredefinedFileAsync(request);
        }
        
        public System.Threading.Tasks.Task<UploadPredefinedFileResponse> UploadPredefinedFileAsync(string FileName, System.IO.Stream FileStream)
        {
            UploadFileMessage inValue = new UploadFileMessage();
            inValue.FileName = FileName;
            inValue.FileStream = FileStream;

            return ((RalreTra.WcfServiceClient.FileService.IFileService)this).UploadPredefinedFileAsync(inValue);
        }
    }
}
