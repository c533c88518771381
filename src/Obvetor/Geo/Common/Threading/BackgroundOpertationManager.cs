/*
 * Runs caller-supplied work methods, each on its own thread, under one master BackgroundWorker
 * that the supporter starts and that stays alive while any job is pending.
 * StartBackgroundOperation counts the job, starts a master only if none is running, and then
 * launches a slave thread. The single-slot semaphore lets only one work method run at a time. The
 * master polls until the pending count is zero, then passes the collected slave records as its
 * result to MasterWorker_CompletedMethod, which fires each job's completion callback. The count,
 * the running flag and the record list are shared and changed only under lockObject.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace Obvetor.Geo.Common.Threading
{
	/// <summary>
	/// Tareas en background con señalamiento de progreso.
	/// Admite hasta dos niveles: Una tarea a background y varias subtareas.
	/// </summary>
	public class BackgroundOpertationManager
	{
		#region SlaveWorker

		/// <summary>
		/// One record per slave job: the work and completion delegates, the DoWorkEventArgs whose
		/// Result and Cancel are read back at completion, and any exception the work method threw.
		/// </summary>
		private class SlaveWorkerThreadData
		{
			private int id;
			private DoWorkEventHandler workMethod;
			private RunWorkerCompletedEventHandler completedMethod;
			private DoWorkEventArgs workerArgument;
			private Exception exception;

			public SlaveWorkerThreadData(int id, DoWorkEventHandler workMethod,
																	 RunWorkerCompletedEventHandler completedMethod,
																	 DoWorkEventArgs workerArgument)
			{
				this.id = id;
				this.workMethod = workMethod;
				this.completedMethod = completedMethod;
				this.workerArgument = workerArgument;
			}

			public int Id
			{
				get { return id; }
				set { id = value; }
			}

			public DoWorkEventHandler WorkMethod
			{
				get { return workMethod; }
				set { workMethod = value; }
			}

			public RunWorkerCompletedEventHandler CompletedMethod
			{
				get { return completedMethod; }
				set { completedMethod = value; }
			}

			public DoWorkEventArgs WorkerArgument
			{
				get { return workerArgument; }
				set { workerArgument = value; }
			}

			public Exception Exception
			{
				get { return exception; }
				set { exception = value; }
			}
		}

		#endregion
		/// <summary>
		/// Guards slaveWorkersCount, masterRunning, slaveWorkersData and the reset of masterWorker.
		/// </summary>
		private object lockObject = new object();
		private IBackgroundOperationSupporter backgroundOperationSupporter;
		private BackgroundWorker masterWorker;
		/// <summary>
		/// Number of started jobs whose work method has not yet returned; the master can finish
		/// only at zero.
		/// </summary>
		private int slaveWorkersCount;
		private bool masterRunning;
		/// <summary>
		/// One slot, so work methods on different slave threads never overlap; unlike a Mutex, a
		/// Semaphore may be released by a thread other than the one that waited.
		/// </summary>
		private Semaphore slaveWorkersSemaphore = new Semaphore(1, 1);
		private List<SlaveWorkerThreadData> slaveWorkersData = new List<SlaveWorkerThreadData>();

		public BackgroundOpertationManager()
		{ }

		public BackgroundOpertationManager(IBackgroundOperationSupporter backgroundOperationSupporter)
		{
			this.backgroundOperationSupporter = backgroundOperationSupporter;
		}

		public IBackgroundOperationSupporter BackgroundOperationSupporter
		{
			get { return backgroundOperationSupporter; }
			set { backgroundOperationSupporter = value; }
		}

		/// <summary>
		/// Turns false as soon as the last work method returns, which may be before the completion
		/// callbacks have run.
		/// </summary>
		public bool IsBusy
		{
			get
			{
				lock (lockObject)
				{
					return slaveWorkersCount > 0;
				}
			}
		}

		public bool BusyAppearance
		{
			get
			{
				// Forwards to the supporter, so with the parameterless constructor and no
				// supporter set this throws NullReferenceException.
				return backgroundOperationSupporter.BusyAppearance;
			}
			set
			{
				backgroundOperationSupporter.BusyAppearance = value;
			}
		}

		public void StartBackgroundOperation(DoWorkEventHandler workMethod, object workerArgument,
			string progressText, bool useMarquee, bool completedMethodWithShield)
		{
			StartBackgroundOperation(workMethod, null, workerArgument, progressText, useMarquee, completedMethodWithShield);
		}

		public void StartBackgroundOperation(DoWorkEventHandler workMethod, RunWorkerCompletedEventHandler completedMethod,
			object workerArgument, string progressText, bool useMarquee, bool completedMethodWithShield)
		{
			// Counting before checking masterRunning means a master that is polling sees this job
			// and keeps running, so the job joins the current batch.
			IncrementSlaveWorkersCount();
			bool startMaster;
			lock (lockObject)
			{
				// Test and set happen in one lock, so when several callers start at once only one
				// of them starts a master.
				startMaster = !masterRunning;
				masterRunning = true;
			}
			if (startMaster)
			{
				// progressText, useMarquee and completedMethodWithShield take effect only when a
				// new master is started; a job that joins a running master ignores them.
				masterWorker = backgroundOperationSupporter.StartBackgroundWorker(
					MasterWorker_WorkMethod, MasterWorker_CompletedMethod, null, progressText, useMarquee, false, completedMethodWithShield);
			}
			RunSlaveWorkerMethod(workMethod, completedMethod, workerArgument);
		}

		private void RunSlaveWorkerMethod(DoWorkEventHandler workMethod, RunWorkerCompletedEventHandler completedMethod, object workerArgument)
		{
			var workerThread = new Thread(SlaveWorkerMethod);
			// The work method can set Result and Cancel on these args; both later go to the
			// completion callback.
			var data = new SlaveWorkerThreadData(workerThread.ManagedThreadId, workMethod, completedMethod, new DoWorkEventArgs(workerArgument));
			workerThread.Start(data);
		}

		private void SlaveWorkerMethod(object data)
		{
			var dataContainer = data as SlaveWorkerThreadData;
			try
			{
				lock (lockObject)
				{
					// The record is listed before the count can drop, so the master always
					// collects it.
					slaveWorkersData.Add(dataContainer);
				}
				// Wait de semáforo.
				// Es use de semáforo porque la clase Mutex serializa con afinidad de thread.
				slaveWorkersSemaphore.WaitOne();
				// Ejecución del método - Work:
				dataContainer.WorkMethod(this, dataContainer.WorkerArgument);
			}
			catch (Exception e)
			{
				// The exception is kept instead of being rethrown, because an unhandled exception
				// on a plain thread ends the process; it reaches the callback as Error.
				dataContainer.Exception = e;
			}
			finally
			{
				slaveWorkersSemaphore.Release();
				// The count is decremented last, so the master cannot collect this record before
				// the work method has finished.
				DecrementSlaveWorkersCount();
			}
		}

		/// <summary>
		/// Checks every 200 ms and returns only when TryFinishMaster has set e.Result.
		/// </summary>
		private void MasterWorker_WorkMethod(object sender, DoWorkEventArgs e)
		{
			while (true)
			{
				if (TryFinishMaster(e))
				{
					break;
				}
				else
				{
					Thread.Sleep(200);
				}
			}
		}

		/// <summary>
		/// Completion callbacks run in reverse start order, after all jobs of this master end.
		/// </summary>
		private void MasterWorker_CompletedMethod(object sender, RunWorkerCompletedEventArgs e)
		{
			lock (lockObject)
			{
				// The list comes from TryFinishMaster. It is walked from the end, so records added
				// as A, B, C fire callbacks C, B, A. The callbacks run while lockObject is held,
				// so other threads calling IsBusy or StartBackgroundOperation wait for them.
				var finishedData = (List<SlaveWorkerThreadData>)e.Result;
				var count = finishedData.Count;
				for (var index = count - 1; index >= 0; index--)
				{
					var dataContainer = finishedData[index];
					finishedData.RemoveAt(index);
					if (dataContainer.CompletedMethod != null)
					{
						var eventArgs = new RunWorkerCompletedEventArgs(dataContainer.WorkerArgument.Result, dataContainer.Exception, dataContainer.WorkerArgument.Cancel);
						dataContainer.CompletedMethod(this, eventArgs);
					}
				}

				// TryFinishMaster has already cleared masterRunning, so a newer master may have
				// replaced the field; it is cleared only if it still refers to this one.
				if (this.masterWorker == sender)
				{
					this.masterWorker = null;
				}
			}
		}

		/// <summary>
		/// The zero check and the snapshot share one lock, so no job can slip in between them.
		/// Clearing masterRunning here lets the next start create a fresh master even before this
		/// master's completion has run.
		/// </summary>
		private bool TryFinishMaster(DoWorkEventArgs e)
		{
			lock (lockObject)
			{
				if (slaveWorkersCount > 0)
				{
					return false;
				}
				// A copy is taken because the shared list is cleared next and may receive new
				// jobs.
				e.Result = new List<SlaveWorkerThreadData>(slaveWorkersData);
				slaveWorkersData.Clear();
				masterRunning = false;
				return true;
			}
		}

		private void IncrementSlaveWorkersCount()
		{
			lock (lockObject)
			{
				slaveWorkersCount++;
			}
		}

		private void DecrementSlaveWorkersCount()
		{
			lock (lockObject)
			{
				slaveWorkersCount--;
			}
		}
	}

}
