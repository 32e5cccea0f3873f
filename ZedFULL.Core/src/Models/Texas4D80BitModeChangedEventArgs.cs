using System;
using ZedFULL.Core.Enums.Transponder;

namespace ZedFULL.Core.Models
{
    /// <summary>
    /// Carries only the new 80-bit mode; the previous mode is not included.
    /// </summary>
    public class Texas4D80BitModeChangedEventArgs : EventArgs
    {
        public TexasDst80BitMode Mode80Bit { get; set; }
        public Texas4D80BitModeChangedEventArgs(TexasDst80BitMode mode80Bit)
        {
            this.Mode80Bit = mode80Bit;
        }
    }
    public delegate void Texas4D80BitModeChangedHandler(object sender, Texas4D80BitModeChangedEventArgs e);
}
