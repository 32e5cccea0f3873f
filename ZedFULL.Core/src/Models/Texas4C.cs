/*
 * Transponder model that adds only one settable string, Tris.
 */
namespace ZedFULL.Core.Models
{
    public sealed class Texas4C : Transponder
    {
        public string Tris { get; set; }
    }
}
