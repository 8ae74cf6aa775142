/*
 * Static wrapper that gets an analytics service from a service provider once, through Init, and
 * forwards events to it; a call made before Init, or after Init found no service, does nothing.
 */
using System;
using Microsoft.Win32;

namespace UDKDevKitVSXShell.MainPackage
{
    public class GoogleAnalitics
    {
        private static MisaBex.UnrealScriptPackage.IMyGoogleAnalitics myGoogleAnalitics;

        public static void Init(IServiceProvider provider)
        {
            if (provider == null)
                return;
            // The as cast leaves the field null when the service is missing or of another type.
            myGoogleAnalitics = provider.GetService(typeof(MisaBex.UnrealScriptPackage.SMyGoogleAnalitics)) as MisaBex.UnrealScriptPackage.IMyGoogleAnalitics;
        }

        public static void TrackEvent(string @object, string action, string label, int value)
        {
            if (myGoogleAnalitics == null)
                return;
            myGoogleAnalitics.TrackEvent(@object, action, label, value);
        }
    }
}
