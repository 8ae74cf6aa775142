using System.Collections.Generic;

namespace UDKDevKitVSXDebugEngine.Classes
{
    /// <summary>
    /// One variable the game reported at a stop: a local, a global or a user watch, with the
    /// entries it contains.
    /// </summary>
    internal class WatchEntry
    {
        public WatchEntry(string name, string value)
        {
            Name = name;
            Value = value;
            Children = new List<WatchEntry>();
        }

        /// <summary>
        /// As the game writes it, e.g. <c>Health ( Int )</c>, <c>Arr[2]</c> or <c>[[ Actor ]]</c>.
        /// </summary>
        public string Name { get; private set; }

        public string Value { get; private set; }

        public IList<WatchEntry> Children { get; private set; }
    }
}
