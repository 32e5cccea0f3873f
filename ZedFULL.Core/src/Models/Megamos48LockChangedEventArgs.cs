/*
 * Carries the old and new values of a Megamos48 lock flag to subscribers through the paired
 * handler delegate.
 */
using System;

namespace ZedFULL.Core.Models
{
    public class Megamos48LockChangedEventArgs : EventArgs
    {
        public bool OldValue { get; set; }
        public bool NewValue { get; set; }
        public Megamos48LockChangedEventArgs(bool oldValue, bool newValue)
        {
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }
    }
    public delegate void Megamos48LockChangedHandler(object sender, Megamos48LockChangedEventArgs e);
}
