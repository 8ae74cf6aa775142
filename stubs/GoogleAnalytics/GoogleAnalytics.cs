// Stand-in for the analytics client library (GoogleAnalytics): a plain client that keeps the events
// it is given in memory and sends nothing anywhere.
using System;
using System.Collections.Generic;

/// <summary>
/// Collects tracked events; Save moves the pending ones to the saved list.
/// </summary>
public class GoogleAnalytics
{
	private readonly object sync = new object();
	private readonly List<AnalyticsEvent> pending = new List<AnalyticsEvent>();
	private readonly List<AnalyticsEvent> saved = new List<AnalyticsEvent>();

	/// <summary>
	/// The web property the events would be reported under.
	/// </summary>
	public string WebPropertyId { get; set; }

	public bool IsAttached { get; private set; }

	public IList<AnalyticsEvent> PendingEvents
	{
		get { lock (this.sync) return this.pending.ToArray(); }
	}

	public IList<AnalyticsEvent> SavedEvents
	{
		get { lock (this.sync) return this.saved.ToArray(); }
	}

	/// <summary>
	/// Tells the client that the application it reports on has started.
	/// </summary>
	public void RaiseOnAttached()
	{
		this.IsAttached = true;
	}

	public void RaiseTrackEvent(object sender, AnalyticsEventArgs e)
	{
		lock (this.sync)
			this.pending.Add(e.Event);
	}

	public void Save()
	{
		lock (this.sync)
		{
			this.saved.AddRange(this.pending);
			this.pending.Clear();
		}
	}

	/// <summary>
	/// Saves only when events are pending.
	/// </summary>
	public void SaveDirty()
	{
		lock (this.sync)
		{
			if (this.pending.Count == 0)
				return;
		}
		this.Save();
	}

	public class AnalyticsEvent
	{
		private readonly List<CustomVariable> eventArgs = new List<CustomVariable>();

		public string AppName { get; set; }
		public string Category { get; set; }
		public string Name { get; set; }
		public string ObjectName { get; set; }
		public int Value { get; set; }

		/// <summary>
		/// Custom variables sent with the event.
		/// </summary>
		public IList<CustomVariable> EventArgs
		{
			get { return this.eventArgs; }
		}
	}

	public class CustomVariable
	{
		public string PropertyName { get; set; }
		public string Value { get; set; }
	}

	public class AnalyticsEventArgs : EventArgs
	{
		public AnalyticsEventArgs(AnalyticsEvent analyticsEvent, bool nonInteraction)
		{
			this.Event = analyticsEvent;
			this.NonInteraction = nonInteraction;
		}

		public AnalyticsEvent Event { get; private set; }

		public bool NonInteraction { get; private set; }
	}
}
