/*
 * A Quartz job whose Execute returns at once without using any of the imported services, so each
 * scheduled run has no effect.
 */
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using System.Threading.Tasks;
using Quartz;
using RalreTra.Application.Controls.Business;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Common.Interfaces;
using RalreTra.Domain;
using RalreTra.Domain.Domain;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Enums;

namespace RalreTra.Application.Controls.Tasks.Jobs
{
    /// <summary>
    /// DisallowConcurrentExecution makes Quartz keep runs from overlapping; Execute currently does
    /// nothing.
    /// </summary>
    [DisallowConcurrentExecution]
    internal class SyncKnownSwitchesListJob : IJob
    {
        #region Implementation of IJob
        /// <summary>
        /// The context argument is never read, and nothing is resolved or sent.
        /// </summary>
        public Task Execute(IJobExecutionContext context)
        {
            // The task is already complete, so Quartz sees each run finish at once with no error.
            return Task.CompletedTask;
        }
        #endregion


    }
}
