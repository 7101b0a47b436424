/*
 * Reads and writes the server list as XML through one serializer for List<ServerItemModel>.
 * LoadUserServers prefers the saved file and otherwise builds a one-entry list from the configured
 * service address. SaveUserServers writes the whole list back.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Xml.Serialization;
using RalreTra.Application.Controls.Interfaces;
using RalreTra.Application.Controls.Model;

namespace RalreTra.Application.Controls.Helpers
{
    /// <summary>
    /// Keeps the user's server list in a file in the user's application data. Without a saved list
    /// the server of the configured usersServiceLocation is the one (static) entry.
    /// </summary>
    public class ClientStateManager : IClientStateManager
    {
        /// <summary>
        /// Resolved once per process. The NORVIDOR folder under it may not exist yet, which
        /// SaveUserServers handles before writing.
        /// </summary>
        private static readonly string FileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "NORVIDOR", "Servers.xml");
        private readonly XmlSerializer _serializer = new XmlSerializer(typeof(List<ServerItemModel>));

        public List<ServerItemModel> LoadUserServers()
        {
            if (File.Exists(FileName))
            {
                using (var stream = File.OpenRead(FileName))
                {
                    return (List<ServerItemModel>)_serializer.Deserialize(stream);
                }
            }
            var location = new Uri(ConfigurationManager.AppSettings["usersServiceLocation"]);
            return new List<ServerItemModel> { new ServerItemModel { Name = location.Authority, IsSelected = true, IsStatic = true } };
        }

        public void SaveUserServers(List<ServerItemModel> data)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            // File.Create truncates an existing file, so each save replaces the stored list as a
            // whole.
            using (var stream = File.Create(FileName))
            {
                _serializer.Serialize(stream, data);
            }
        }
    }
}
