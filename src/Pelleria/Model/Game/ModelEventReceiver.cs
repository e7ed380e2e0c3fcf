/*
 * Polls an event service for one user on a repeating schedule and hands each received event's type
 * and parameters to subscribers of EventReceived. Start records the user and schedules the first
 * poll. Each poll schedules the next only after its pull has answered, so pulls for one Start
 * never overlap. Stop cancels the pending task and clears it, and that task is what Running
 * reports.
 */
using System;
using System.Collections.Generic;
using Wellelor.Play.Log;
using Wellelor.Pelleria.Protocol.Api.Event;
using Wellelor.Pelleria.Model.Background;
using Wellelor.Play.Net;

namespace Wellelor.Pelleria.Model.Game
{
	public class ModelEventReceiver : IModelEventReceiver
	{
		private readonly IEventService service;
		private readonly ITasks tasks;

		public ModelEventReceiver (IEventService service, ITasks tasks)
		{
			this.service = service;
			this.tasks = tasks;
		}

		private static readonly ILog log = LogFactorySingleton.Create(typeof(ModelEventReceiver));
		private IScheduledTask task = null;
		private UserId userId;
		private bool stopped = true;

		#region IModelEventReceiver implementation

		private event Action<int, Dictionary<object, object>> DoEventReceived;

		event Action<int, Dictionary<object, object>> IModelEventReceiver.EventReceived {
			add {
				DoEventReceived += value;
			}
			remove {
				DoEventReceived -= value;
			}
		}
		#endregion

		public bool Running {
			get{ return task != null; }
		}

		/// <summary>
		/// Throws if a task is still pending, so Stop must be called before starting again.
		/// </summary>
		public void Start (UserId userId)
		{
			if (Running)
				throw new ApplicationException ("Background task already started!");
			this.userId = userId;
			stopped = false;
			FetchEvents ();
		}

		void FetchEvents ()
		{
			// Each call replaces task, so Running and Stop always refer to the newest scheduled
			// poll.
			task = tasks.Schedule (2000, () => {
				Poll (userId);
			});
		}

		public void Stop ()
		{
			if (task == null)
				throw new Exception ("Task is null. Must have been stopped before.");
			task.Cancel ();
			stopped = true;
			task = null;
		}

		private void Poll (UserId userId)
		{
			// Polls from a Stop issued while a pull is in flight still deliver their events, but
			// do not reschedule, even when a new Start has begun polling since.
			IScheduledTask polling = task;
			service.Pull (userId.Raw)
				.Callback (response => {
				if (!stopped && task == polling)
					FetchEvents ();
				// The next poll is scheduled before handlers run, so a handler that throws does
				// not end polling.
				Receive (response.DTO.Events);
			});
		}
		
		private void Receive (List<EventDTO> events)
		{
            if (DoEventReceived != null)
				events.ForEach(e => DoEventReceived(e.Type, e.Parameters));
		}
	}
}
