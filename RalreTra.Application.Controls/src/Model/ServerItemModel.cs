/*
 * Serializable plain holder of a server name and its selected and static flags.
 */
using System;

namespace RalreTra.Application.Controls.Model
{
    [Serializable]
    public class ServerItemModel
    {
        public string Name { get; set; }

        public bool IsSelected { get; set; }

        public bool IsStatic { get; set; }
    }
}
