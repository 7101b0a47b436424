/*
 * On each trigger, asks listeners to start a layer 2 discovery by sending a DiscoverLayer2Message
 * from the UI thread.
 */
using GalaSoft.MvvmLight.Messaging;
using System.Threading.Tasks;
using Quartz;
using RalreTra.Application.Controls.Communication.MvvmMessages;

namespace RalreTra.Application.Controls.Tasks.Jobs
{
    internal class TriggerLayer2DiscoveryJob : IJob
    {
        #region Implementation of IJob
        public Task Execute(IJobExecutionContext context)
        {
            // Invoke is synchronous, so the scheduler thread waits until the send has completed on
            // the dispatcher.
            System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, (System.Action)(() =>
            {
                Messenger.Default.Send(new DiscoverLayer2Message(this));
            }));
            return Task.CompletedTask;
        }
        #endregion
    }
}
