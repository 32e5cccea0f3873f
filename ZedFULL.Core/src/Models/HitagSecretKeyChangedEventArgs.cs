/*
 * Carries the old and new secret strings to handlers of the paired delegate. The constructor fills
 * them, and the setters stay public.
 */
using System;

namespace ZedFULL.Core.Models
{
    public class HitagSecretKeyChangedEventArgs:EventArgs
    {
        public string OldSecret { get; set; }
        public string NewSecret { get; set; }
        public HitagSecretKeyChangedEventArgs(string oldSecret, string newSecret)
        {
            this.OldSecret = oldSecret;
            this.NewSecret = newSecret;
        }

    }
    public delegate void HitagSecretKeyChangedHandler(object sender, HitagSecretKeyChangedEventArgs e);
}
