/*
 * Holds a transponder's Id, two user strings and a lock flag. The lock can be set from the first
 * Um1 byte, or through the Lock property when the one-shot ChangeLockStatus gate is open.
 */
using System.Globalization;

namespace ZedFULL.Core.Models
{
    public sealed class Megamos48:Transponder
    {
        private string _um1;
        private bool _lock;

        public string Id { get; set; }
        public string Um1
        {
            get { return _um1; }
            set
            {
                _um1 = value;
                // Only the 0x40 bit of the first hex byte is tested: 40 or C0 sets the lock, while
                // 3F leaves it unchanged. This path never clears the lock and bypasses both
                // ChangeLockStatus and LockChanged.
                if ((byte.Parse(value.Substring(0, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture) & 0x40) == 0x40)
                {
                    _lock = true;
                }

            }
        }
        public string Um2 { get; set; }

        public event Megamos48LockChangedHandler LockChanged;

        public bool Lock
        {
            get { return _lock; }
            // The value is only applied when ChangeLockStatus is set, and each assignment resets it.
            // LockChanged, when subscribed, carries the old and the new lock state.
            set
            {
                bool oldLock = _lock;

                if (ChangeLockStatus)
                {
                    _lock = value;
                }
                ChangeLockStatus = false;

                // With a subscriber the event fires on every assignment, even when the gate was
                // closed and both states match.
                if (LockChanged == null) return;
                Megamos48LockChangedEventArgs megamos48LockChanged=new Megamos48LockChangedEventArgs(oldLock, Lock);

                LockChanged(this, megamos48LockChanged);
            }
        }

        public bool ChangeLockStatus { get; set; }
    }
}
