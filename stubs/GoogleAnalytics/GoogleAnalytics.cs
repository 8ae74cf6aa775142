// Stand-in for the analytics client library (GoogleAnalytics): a plain client that keeps the events
// it is given in memory until they are saved, and sends nothing anywhere.
using System;
using System.Collections.Generic;

/// <summary>
/// Collects tracked events until Save, which has nowhere to send them.
/// </summary>
public class GoogleAnalytics
{
	private readonly object sync = new object();
	private readonly List<AnalyticsEvent> pending = new List<AnalyticsEvent>();

	/// <summary>
	/// The web property the events would be reported under.
	/// </summary>
	public string WebPropertyId { get; set; }

	public IList<AnalyticsEvent> PendingEvents
	{
		get { lock (this.sync) return this.pending.ToArray(); }
	}

	/// <summary>
	/// Tells the client that the application it reports on has started; a client that sends
	/// nothing has no session to open.
	/// </summary>
	public void RaiseOnAttached()
	{
	}

	public void RaiseTrackEvent(object sender, AnalyticsEventArgs e)
	{
		lock (this.sync)
			this.pending.Add(e.Event);
	}

	public void Save()
	{
		lock (this.sync)
			this.pending.Clear();
	}

	/// <summary>
	/// Saves when events are pending; with none pending, Save has nothing to drop either.
	/// </summary>
	public void SaveDirty()
	{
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
