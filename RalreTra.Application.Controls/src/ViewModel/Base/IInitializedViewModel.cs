/*
 * Marks view models that provide a parameterless Initialize step.
 */
namespace RalreTra.Application.Controls.ViewModel.Base
{
    public interface IInitializedViewModel
    {
        void Initialize();
    }
}
