using System.Text;

namespace ZedFULL.Core
{
    public static class Casts
    {
        /// <summary>
        /// The count bytes from start as upper-case hex, two characters a byte. Example: 0A FF gives "0AFF".
        /// </summary>
        public static string ByteArray2HexString(byte[] data, int start, int count)
        {
            StringBuilder hex = new StringBuilder(count * 2);
            for (int i = start; i < start + count; i++)
            {
                hex.Append(data[i].ToString("X2"));
            }
            return hex.ToString();
        }
    }
}
