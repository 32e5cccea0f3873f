using System;
using ZedFULL.Core.Enums.Transponder;

namespace ZedFULL.Core.Models
{
    /// <summary>
    /// Carries both the previous and the new TexasModes value when the mode changes.
    /// </summary>
    public class Texas4DEh2ModeChangedEventArgs :EventArgs
    {
        public TexasModes OldMode { get; set; }
        public TexasModes NewMode { get; set; }
        public Texas4DEh2ModeChangedEventArgs(TexasModes oldMode, TexasModes newMode)
        {
            this.OldMode = oldMode;
            this.NewMode = newMode;
        }
    }
    public delegate void Texas4DEh2ModeChangedHandler(object sender, Texas4DEh2ModeChangedEventArgs e);
}
