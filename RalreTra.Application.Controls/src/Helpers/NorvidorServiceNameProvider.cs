using System;
using RalreTra.WcfServiceClient;

namespace RalreTra.Application.Controls.Helpers
{
    /// <summary>
    /// Points the service locations of the settings (usersServiceLocation and the five others,
    /// e.g. http://localhost:8080/UsersService/) at the server chosen in the login view: its name
    /// replaces the host, and a port given with it ("server:8081") the port.
    /// </summary>
    public class NorvidorServiceNameProvider : IServerNameProvider
    {
        public string GetName()
        {
            return ViewModelLocator.Current.LoginViewModel.ServerName;
        }

        public string GetNewServiceName(string serviceNameFromConfigurationFile)
        {
            var name = GetName();
            if (string.IsNullOrEmpty(name))
            {
                return serviceNameFromConfigurationFile;
            }
            var location = new UriBuilder(serviceNameFromConfigurationFile);
            int port;
            var colon = name.LastIndexOf(':');
            if (colon > name.LastIndexOf(']') && (name.StartsWith("[") || name.IndexOf(':') == colon) && int.TryParse(name.Substring(colon + 1), out port))
            {
                location.Port = port;
                name = name.Substring(0, colon);
            }
            location.Host = name;
            return location.Uri.ToString();
        }
    }
}
