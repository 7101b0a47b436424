/*
 * Runs one job per list entry on a fixed pool of BackgroundWorkers, driven by a control worker
 * that Start launches. The control worker reads the entries from args[0] and an optional
 * row-update callback from args[1]. It hands each entry to the first idle pool worker and polls
 * every 500 ms while all of them are busy. In scheduled mode it repeats, dispatching only when the
 * clock matches TimeScheduledHours and TimeScheduledMinutes at second 1. After dispatching it
 * waits until no pool worker is busy and raises ControlWorkerFinished once, while Stop requests
 * cancellation of every busy worker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Security.AccessControl;
using System.Threading;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Common;
using RalreTra.Controller;
using RalreTra.Controller.Resources;
using RalreTra.Domain.Domain;
using NORVIDOR.net;

namespace NORVIDOR.common
{
	// Pool für Background-Worker-Thread-Gruppen
	public class WorkerThreadPool
	{
		#region Events

		public event 	EventHandler		ControlWorkerFinished;

		#endregion Events


		#region Members

		private object _starter;

		/// <summary>
		/// False from Start until the control worker completes without cancellation and with a true
		/// result.
		/// </summary>
		private bool _controlWorkerSuccess;

		private DoWorkEventHandler _backgroundWorkerDoWork;
		private RunWorkerCompletedEventHandler _backgroundWorkerCompleted;

		/// <summary>
		/// Passed unchanged to the control worker: index 0 holds the entries, index 1 the optional
		/// Action&lt;object&gt; row callback.
		/// </summary>
		private object[] _args;

		private BackgroundWorker _controlWorker;
		private BackgroundWorker[] _threadArray;
		/// <summary>
		/// The worker that received the final entry; the finished event is hooked to its
		/// completion.
		/// </summary>
		private BackgroundWorker _lastStartedThread;

		private Action<object> _updateRowAction;

		private bool _controlWorkerIsTimeScheduled = false;

		private int _maxThreads = 10;
		private int _timeScheduledHours = 0;
		private int _timeScheduledMinutes = 0;

		private const string _actionStoppedText = "Action stopped by user";

		#endregion Members


		#region Ctor

		/// <summary>
		/// maxThreads fixes the pool size; backgroundWorkerDoWork runs once per entry with the
		/// entry as its argument, and backgroundWorkerCompleted, if given, runs after each job.
		/// </summary>
		public WorkerThreadPool(object starter, int maxThreads, DoWorkEventHandler backgroundWorkerDoWork, object[] args, RunWorkerCompletedEventHandler backgroundWorkerCompleted = null)		// Konstruktor
		{
			_starter = starter;

			_maxThreads = maxThreads;
			_backgroundWorkerDoWork = backgroundWorkerDoWork;
			_backgroundWorkerCompleted = backgroundWorkerCompleted;
			_args = args;
			
			InitializeBackgroundWorker();
		}

		private void InitializeBackgroundWorker()
		{
			_controlWorker = new BackgroundWorker();
			_controlWorker.WorkerSupportsCancellation = true;
			_controlWorker.DoWork += ControlWorker_DoWork;
			_controlWorker.RunWorkerCompleted += ControlWorker_RunWorkerCompleted;

			_threadArray = new BackgroundWorker[_maxThreads];
			for (int i = 0; i < _maxThreads; i++)
			{
				_threadArray[i] = CreateBackroundWorker();
			}
		}

		private BackgroundWorker CreateBackroundWorker()
		{
			BackgroundWorker worker = new BackgroundWorker();
			worker.WorkerSupportsCancellation = true;
			// Every pool worker shares the same handlers, so the handlers must tell entries apart
			// by e.Argument.
			worker.DoWork += _backgroundWorkerDoWork;
			worker.RunWorkerCompleted += _backgroundWorkerCompleted;
			return worker;
		}

		#endregion Ctor


		#region Props

		public bool ControlWorkerSuccess
		{
			get { return _controlWorkerSuccess; }
		}

		public bool ControlWorkerIsBusy
		{
			get { return _controlWorker.IsBusy; }
		}

		public bool ControlWorkerIsTimeScheduled
		{
			get { return _controlWorkerIsTimeScheduled; }
			set { _controlWorkerIsTimeScheduled = value; }
		}

		public int TimeScheduledHours
		{
			get { return _timeScheduledHours; }
			set { _timeScheduledHours = value; }
		}

		public int TimeScheduledMinutes
		{
			get { return _timeScheduledMinutes; }
			set { _timeScheduledMinutes = value; }
		}

		#endregion Props


		#region Methods

		public void Start()
		{
			_controlWorkerSuccess = false;

			// RunWorkerAsync throws InvalidOperationException while the control worker is still
			// busy, so a second Start must wait for the previous run to end.
			_controlWorker.RunWorkerAsync(_args);		// starten
		}

		public void Stop()
		{
			// Cancellation is only requested; a job stops only if its DoWork handler checks
			// CancellationPending.
			for (int i = 0; i < _maxThreads; i++)
			{
				if (_threadArray[i].IsBusy)
					_threadArray[i].CancelAsync();
			}

			if (_controlWorker.IsBusy)
				_controlWorker.CancelAsync();
		}

		#endregion Methods


		#region Private workers (methods)

		private void ControlWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Zurücksetzen
			e.Result = false;

			object[] args = (object[])e.Argument;
			object[] list = null;

			try
			{
				// Copies the entries into an array, so later changes to the caller's collection do
				// not affect dispatch. Concrete types are tested before the IList forms, so e.g. a
				// SwitchlistObject[] reaches the IList branch. Any other type, or a failing cast,
				// ends the run with Result false and no jobs started.
				if (args[0] is BindingList<SwitchlistObject>)					list = ((BindingList<SwitchlistObject>)args[0]).ToArray();
				else if (args[0] is BindingList<SwitchListViewModel>)			list = ((BindingList<SwitchListViewModel>)args[0]).ToArray();
				else if (args[0] is List<SwitchlistObject>)						list = ((List<SwitchlistObject>)args[0]).ToArray();
				else if (args[0] is List<SwitchListViewModel>)					list = ((List<SwitchListViewModel>)args[0]).ToArray();
				
				else if (args[0] is IList<SwitchlistObject>)
				{
					var _list = new List<SwitchlistObject>();
					foreach (SwitchlistObject obj in (IList<SwitchlistObject>)args[0]) _list.Add(obj);
					list = _list.ToArray();
				}
				else if (args[0] is IList<SwitchListViewModel>)
				{
					var _list = new List<SwitchListViewModel>();
					foreach (SwitchListViewModel obj in (IList<SwitchListViewModel>)args[0]) _list.Add(obj);
					list = _list.ToArray();
				}

				else if (args[0] is SwitchlistObject)											list = new List<SwitchlistObject>() { (SwitchlistObject)args[0] }.ToArray();

				else if (args[0] is SortedList<string, SwitchListViewModel>)		list = new List<SwitchListViewModel>(((SortedList<string, SwitchListViewModel>)args[0]).Values).ToArray();

				else return;
			}
			catch (Exception) { return; }

			try
			{
				// A missing second argument, or one that is not an Action<object>, leaves the
				// callback null, and stopped entries are then not reported.
				_updateRowAction = (Action<object>)args[1];
			}
			catch { _updateRowAction = null; }

			do
			{
				if (_controlWorker.CancellationPending) e.Cancel = true;

				else if (_controlWorkerIsTimeScheduled && _timeScheduledHours == DateTime.Now.Hour && _timeScheduledMinutes == DateTime.Now.Minute && DateTime.Now.Second == 1 || !_controlWorkerIsTimeScheduled)
				{
					// Reached because && binds before ||: either not scheduled, or scheduled with
					// the clock at exactly the set hour and minute at second 1, e.g. 14:30:01 for
					// hours 14 and minutes 30.
					foreach (object entry in list)
					{
						while (!e.Cancel)
						{
							// Takes the first idle worker in array order; when all are busy it
							// sleeps 500 ms and tries again until one frees up or cancellation is
							// requested.
							BackgroundWorker thread = _threadArray.FirstOrDefault(t => !t.IsBusy);

							if (thread != null)
							{
								// thread gefunden
								thread.RunWorkerAsync(entry);
								_lastStartedThread = thread;
								break;
							}

							Thread.Sleep(500);

							// On cancellation the waiting entry, which was not started, gets the
							// stop text and goes to the row callback; the entries after it are
							// skipped unmarked because e.Cancel stays set.
							if (_controlWorker.CancellationPending)
							{
								e.Cancel = true;

								if (entry is SwitchListViewModel)
								{
									((SwitchListViewModel)entry).FirmwareUpdate = _actionStoppedText;
									if (_updateRowAction != null) _updateRowAction((SwitchListViewModel)entry);
								}

								else if (entry is SwitchlistObject)
								{
									((SwitchlistObject)entry).FirmwareUpdateStatus = _actionStoppedText;
									if (_updateRowAction != null) _updateRowAction((SwitchlistObject)entry);
								}
							}
						}
						// For a LinuxFirmwareUpdate starter, each dispatch is followed by an extra
						// one-second pause.
						if (_starter != null && _starter is LinuxFirmwareUpdate) Thread.Sleep(1000);
						// Result becomes true once any entry has been dispatched, so an empty list
						// leaves it false.
						if (_lastStartedThread != null) e.Result = true;
					}
					// A scheduled run starts once: second 1 of its minute is over when the loop comes back.
					if (_controlWorkerIsTimeScheduled) Thread.Sleep(1000);
				}
			}
			while (!e.Cancel && _controlWorkerIsTimeScheduled);

			// warten, bis keine Threads mehr laufen
			if (_lastStartedThread != null)
			{
				// fired and Interlocked.Exchange make sure that only the first of the completion
				// handler and the direct call below raises the event.
				int fired = 0;
				RunWorkerCompletedEventHandler finished = (o, a) =>
				{
					if (Interlocked.Exchange(ref fired, 1) == 0)
						FireControlWorkerFinishedEvent(e);
				};
				_lastStartedThread.RunWorkerCompleted += finished;
				// The last job may have ended before the handler was added (a firmware update waits a second after its start).
				if (!_lastStartedThread.IsBusy)
					finished(null, null);
			}
		}

		private void ControlWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A cancelled run reports failure even if some jobs were started.
			if (e.Cancelled)
				_controlWorkerSuccess = false;
			else
				_controlWorkerSuccess = (bool)e.Result;
		}

		private void FireControlWorkerFinishedEvent(DoWorkEventArgs e)
		{
			// Polls every 100 ms until no pool worker is busy, because other workers may still be
			// running after the last-started one completes.
			while (_threadArray.FirstOrDefault(t => t.IsBusy) != null)
				Thread.Sleep(100);

			if (ControlWorkerFinished != null)
				ControlWorkerFinished(this, EventArgs.Empty);
		}

		#endregion Private workers (methods)
	}
}
