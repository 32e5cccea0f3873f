/*
 * Carries the previous and new EEPROM byte arrays to handlers of the paired delegate. The arrays
 * are stored as given, not copied.
 */
using System;

namespace ZedFULL.Core.Models
{
    public class HitagEepromChangedEventArgs : EventArgs
    {
        public byte[] OldData { get; set; }
        public byte[] NewData { get; set; }
        public HitagEepromChangedEventArgs(byte[] oldData, byte[] newData)
        {
            this.OldData = oldData;
            this.NewData = newData;
        }
    }
    public delegate void HitagEepromDataChangedHandler(object sender, HitagEepromChangedEventArgs e);
}
