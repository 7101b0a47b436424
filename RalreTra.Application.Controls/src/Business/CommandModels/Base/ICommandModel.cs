namespace RalreTra.Application.Controls.Business.CommandModels.Base
{
    /// <summary>
    /// Marks an input that the command dispatcher can hand to a command.
    /// </summary>
    public interface ICommandModel
    {
    }

    /// <summary>
    /// Marks a command input about entities of type T.
    /// </summary>
    public interface ICommandModel<T> where T : class
    {
    }
}
