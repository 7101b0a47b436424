/*
 * Supplies a server name and maps a configured service name to a new one.
 */
namespace RalreTra.WcfServiceClient
{
    public interface IServerNameProvider
    {
        string GetName();

        string GetNewServiceName(string serviceNameFromConfigurationFile);
    }
}
