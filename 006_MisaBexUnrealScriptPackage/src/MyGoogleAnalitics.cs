/*
 * Sends usage events through one static GoogleAnalytics tracker shared by every caller and
 * attached once in the static constructor. Each event carries the IDE version, which is read from
 * the 32-bit local-machine registry on first use and then cached. The interface members forward to
 * the static logic, and tracking through the interface swallows all exceptions.
 */
namespace MisaBex.UnrealScriptPackage
{
	using System;

	public class MyGoogleAnalitics : IMyGoogleAnalitics
	{
		static string account;
		static GoogleAnalytics ga;
		static string packageVersion;

		/// <summary>
		/// Runs before any static member is used, so the tracker always has its property id and is
		/// attached before the first event or save.
		/// </summary>
		static MyGoogleAnalitics()
		{
			account = "UA-00000000-0";
			ga = new GoogleAnalytics();
			ga.WebPropertyId = account;
			ga.RaiseOnAttached();
		}

		/// <summary>
		/// Any exception from building or sending the event, including a registry failure, is
		/// discarded.
		/// </summary>
		public static void SafeTrackEvent(string @object, string action, string label, int value)
		{
			try
			{
				TrackEvent(@object, action, label, value);
			}
			catch (Exception)
			{
			}
		}

		public static void Save(bool ifDirty)
		{
			if (ifDirty)
			{
				ga.SaveDirty();
			}
			else
			{
				ga.Save();
			}
		}

		public static void TrackEvent(string @object, string action, string label, int value)
		{
			GoogleAnalytics.AnalyticsEvent @event = new GoogleAnalytics.AnalyticsEvent()
			{
				AppName = "Unreal Script IDE " + GetPackageVersion(),
				Category = @object,
				Name = action,
				ObjectName = label,
				Value = value,
			};

			@event.EventArgs.Add(new GoogleAnalytics.CustomVariable() { PropertyName = "IDEVersion", Value = GetPackageVersion() });

			ga.RaiseTrackEvent(null, new GoogleAnalytics.AnalyticsEventArgs(@event, false));
		}

		void IMyGoogleAnalitics.Save(bool ifDirty)
		{
			if (ifDirty)
			{
				ga.SaveDirty();
			}
			else
			{
				ga.Save();
			}
		}

		void IMyGoogleAnalitics.TrackEvent(string @object, string action, string label, int value)
		{
			// Goes through the swallowing variant, so interface callers never see a tracking
			// exception.
			SafeTrackEvent(@object, action, label, value);
		}

		static string GetPackageVersion()
		{
			if (packageVersion != null)
			{
				return packageVersion;
			}

			// Set before the registry read: if that read throws, the field stays empty rather than
			// null, and later calls return the empty string without reading again.
			packageVersion = string.Empty;
			Microsoft.Win32.RegistryKey view = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32);
			Microsoft.Win32.RegistryKey registryKey = view.OpenSubKey(@"Software\Northwind Studio", false);
			if(registryKey != null)
			{
				object version = registryKey.GetValue("Version");
				if(version != null)
				{
					packageVersion = version.ToString();
					return packageVersion;
				}
			}

			// Reached when the key or the value is absent; this text is cached too, so the
			// registry is never queried again.
			packageVersion = "(not-specified)";
			return packageVersion;
		}

		public MyGoogleAnalitics()
		{
		}
	}
}
