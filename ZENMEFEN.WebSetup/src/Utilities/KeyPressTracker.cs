/*
 * Keeps a sliding window of the most recent keys and raises KeySequencePressed whenever the newest
 * keys end with a registered pattern. TraceKey appends each key, dropping the oldest once the
 * window holds queueSize keys, then checks every registered pattern against the tail of the
 * window.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace ZENMEFEN.WebSetup.Utilities
{
    public delegate void KeySequencesPressesEventArgs(Keys[] keys);
    public class KeyPressTracker
    {
        private readonly int _queueSize;
        private readonly List<Keys> _keysData;
        private readonly List<Keys[]> _registeredKeyPattern = new List<Keys[]>();

        public event KeySequencesPressesEventArgs KeySequencePressed;

        /// <summary>
        /// Tracker Constructor
        /// </summary>
        public KeyPressTracker(int queueSize)
        {
            _keysData = new List<Keys>();
            _queueSize = queueSize;
        }

        /// <summary>
        /// Register Key Pattern to Publish Event
        /// </summary>
        public void RegisterKeyPattern(Keys[] keys)
        {
            // Patterns longer than the window could never match, so they are silently rejected
            // along with null or empty ones.
            if (keys == null || keys.Length <= 0 || keys.Length > _queueSize) return;
            // Duplicates are kept, so a pattern registered twice raises the event twice per match.
            _registeredKeyPattern.Add(keys);
        }

        /// <summary>
        /// Save Traced Key On Queue
        /// </summary>
        public void TraceKey(Keys key)
        {
            if (_keysData.Count == _queueSize)
            {
                _keysData.RemoveAt(0);
            }
            _keysData.Add(key);
            ThrowEventPattern();
        }

        /// <summary>
        /// Publish Event for each registered pattern matching the last traced keys
        /// </summary>
        private void ThrowEventPattern()
        {
            if (_registeredKeyPattern.Count <= 0) return;

            foreach (var item in _registeredKeyPattern)
            {
                if (item.Length > _keysData.Count) continue;

                // Walks the pattern from its last element backward against the newest keys; with
                // window [A,B,C,D], pattern [C,D] matches because D equals D and C equals C.
                if (!item.Where((t, i) => item[item.Length - (i + 1)] != _keysData[_keysData.Count - (i + 1)]).Any())
                {
                    this.OnKeySequencePressed(item);
                }
            }
        }

        public void OnKeySequencePressed(Keys[] keys)
        {
            if (KeySequencePressed != null)
            {
                KeySequencePressed(keys);
            }

        }

    }
}
