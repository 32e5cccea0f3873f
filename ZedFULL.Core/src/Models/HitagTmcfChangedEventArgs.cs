/*
 * Pairs the previous and new Tmcf byte for handlers of the matching delegate, which also receive
 * the sender.
 */
using System;

namespace ZedFULL.Core.Models
{
    public class HitagTmcfChangedEventArgs:EventArgs
    {
        public byte OldTmcf { get; set; }
        public byte NewTmcf { get; set; }
        public HitagTmcfChangedEventArgs(byte oldTmcf, byte newTmcf)
        {
            this.OldTmcf = oldTmcf;
            this.NewTmcf = newTmcf;
        }

    }
    public delegate void HitagTmcfChangedHandler(object sender, HitagTmcfChangedEventArgs e);
}
