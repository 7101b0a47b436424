namespace RalreTra.Common.Interfaces
{
    /// <summary>
    /// Client access to the server's file uploads; the client only registers it.
    /// </summary>
    public interface IFileServiceFacade
    {
    }
}
