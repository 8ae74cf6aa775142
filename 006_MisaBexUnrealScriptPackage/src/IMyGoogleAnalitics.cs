/*
 * Declares an interface, hidden from COM, with two members: a save taking a flag, and event
 * tracking given an object, action, label and integer value.
 */
using System.Runtime.InteropServices;
using System;

namespace MisaBex.UnrealScriptPackage
{
	[ComVisible(false), Guid("5601B802-41CD-4448-80DD-F95740ACCB66")]
	public interface IMyGoogleAnalitics
	{
		void Save(bool ifDirty);
		void TrackEvent(string @object, string action, string label, int value);
	}
}
