/*
 * Holds the process-wide server-name provider that ClientFactory consults to resolve service
 * addresses. The static constructor installs a default whose GetNewServiceName throws
 * NotSupportedException, so a working provider must be set through SetupProvider before any
 * service location is resolved; each later call to SetupProvider replaces the current one.
 */
namespace RalreTra.WcfServiceClient
{
    #region Using Directives

    using System;

    #endregion

    public static class ServerNameOrganizer
    {
        public static IServerNameProvider Current { get; private set; }

        static ServerNameOrganizer()
        {
            Current = new DefaultServerNameProvider();
        }

        public static void SetupProvider(IServerNameProvider provider)
        {
            Current = provider;
        }

        #region Nested types

        class DefaultServerNameProvider : IServerNameProvider
        {
            public string GetName()
            {
                return "http://localhost:8080";
            }

            public string GetNewServiceName(string serviceNameFromConfigurationFile)
            {
                throw new NotSupportedException();
            }
        }

        #endregion
    }
}
