using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Quartz;
using RalreTra.Application.Controls.Business;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Application.Controls.Communication.Apply;
using RalreTra.Application.Controls.Communication.Discovery;
using RalreTra.Application.Controls.Utils.Comparers;
using RalreTra.Common.Interfaces;
using RalreTra.Domain;
using RalreTra.Domain.Domain;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Enums;
using RalreTra.Domain.Synchro;
using RalreTra.Domain.Synchro.Switches;
using RalreTra.Application.Controls.Utils;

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
        public void Execute(IJobExecutionContext context)
        {

        }
        #endregion


    }
}
