using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Common.Interfaces
{
    /// <summary>
    /// The client's copy of the server domain.
    /// </summary>
    public interface IClientDomain
    {
        IEntitySet<Device> Devices { get; }

        IEntitySet<SwitchlistObject> Switches { get; }

        IEntitySet<SwitchList> SwitchLists { get; }

        IEntitySet<Category> Categories { get; }
    }
}
