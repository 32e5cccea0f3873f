using System;

namespace ZedFULL.Core.Models
{
    /// <summary>
    /// Carries the combined data string before and after TransponderDataSet assigns it.
    /// </summary>
    public class TransponderDataChangedEventArgs : EventArgs
    {
        public string OldData { get; set; }
        public string NewData { get; set; }
        public TransponderDataChangedEventArgs(string oldData, string newData)
        {
            this.OldData = oldData;
            this.NewData = newData;
        }
    }
    public delegate void TransponderDataChangedHandler(object sender, TransponderDataChangedEventArgs e);
}
