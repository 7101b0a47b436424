namespace RalreTra.Common.Interfaces
{
    /// <summary>
    /// Marks an object that records which of its properties changed.
    /// </summary>
    public interface IChangeTracked
    {
    }
}
