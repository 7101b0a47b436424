namespace RalreTra.WcfServiceClient.FileService
{
    // The replies of the two upload operations of IFileService: message contracts without content.
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadDefaultFileResponse
    {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UploadPredefinedFileResponse
    {
    }
}
