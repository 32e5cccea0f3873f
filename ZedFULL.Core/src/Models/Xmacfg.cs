namespace ZedFULL.Core.Models
{
    /// <summary>
    /// Segment configuration of a Hitag3, held by Hitag3.Xmacfg and Hitag3Segment.
    /// </summary>
    public class Xmacfg
    {
    }
}
