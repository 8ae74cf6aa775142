/*
 * Contract for an analytics sink: TrackEvent records one event, and Save takes an ifDirty flag.
 */
using System;
using System.Runtime.InteropServices;

namespace UDKDevKitVSXShell.MainPackage
{
    [ComVisible(false)]
    [Guid("5601B802-41CD-4448-80DD-F95740ACCB66")]
    public interface IMyGoogleAnalitics
    {
        void TrackEvent(string @object, string action, string label, int value);

        void Save(bool ifDirty);
    }
}
