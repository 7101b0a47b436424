/*
 * Loads and saves the user's server entries as one whole list.
 */
using System.Collections.Generic;
using RalreTra.Application.Controls.Model;

namespace RalreTra.Application.Controls.Interfaces
{
    public interface IClientStateManager
    {
        List<ServerItemModel> LoadUserServers();
        void SaveUserServers(List<ServerItemModel> data);
    }
}
