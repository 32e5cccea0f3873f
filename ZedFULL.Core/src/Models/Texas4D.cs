/*
 * Models a transponder whose four pages are kept both as separate strings and as one combined
 * string in the base class. In that string, page 1 sits at offset 0 (2 characters), page 2 at 2
 * (2), page 3 at 4 (8) and page 4 at 12 (10). Setters update the page properties first, then pass
 * the rebuilt string to TransponderDataSet, whose success decides the result. A lock byte is kept
 * outside the combined string, and Modes raises Eh2ModeChanged.
 */
using System;
using System.Collections.Generic;
using ZedFULL.Core.Enums.Transponder;

namespace ZedFULL.Core.Models
{
    public class Texas4D : Transponder
    {
        public event Texas4DEh2ModeChangedHandler Eh2ModeChanged;
        private TexasModes _modes;
        public string Page1 { get; protected set; }
        public string Page2 { get; protected set; }
        public string Page3 { get; protected set; }
        public string Page4 { get; protected set; }
        public string Response { get; set; }
        public byte PageLockInfo { get; protected set; }
        public bool ChipTpx { get; set; }
        public bool KilitliTpx { get; set; }
        /// <summary>
        /// The field is written before any check, so the value is stored even with no handler
        /// attached. The event fires only on a real change and carries both the old and the new
        /// mode.
        /// </summary>
        public TexasModes Modes
        {
            get
            {
                return this._modes;
            }
            set
            {
                var oldValue = _modes;
                _modes = value;
                if (Eh2ModeChanged == null) return;
                if (oldValue == value) return;
                var eventArgs = new Texas4DEh2ModeChangedEventArgs(oldValue, value);
                Eh2ModeChanged(this, eventArgs);
            }
        }
        public TexasDstTypes TexasDstType { get; set; }
        public Texas4DTypes Texas4DTypes { get; set; }

        /// <summary>
        /// Replaces one page's slice of the combined string. Each Remove runs only when the string
        /// reaches that slice's end; for example, page 3 needs at least 12 characters to drop
        /// offsets 4 to 11. Example: page 2 set to "AB" on "0011" plus 18 more characters gives
        /// "00AB" plus the same 18.
        /// </summary>
        public virtual CoreResult Dst4DDataSet(byte pageNo, string data)
        {
            var result = new CoreResult() { IsSuccess = false, Message = "4D Data Değiştirilemedi" };
            try
            {
                var newData = TransponderBaseData ?? "";
                switch (pageNo)
                {
                    case 1:
                        // The page property is set before the combined string is rebuilt, so it
                        // keeps the new value even if the call later fails.
                        Page1 = data;
                        if (newData != null && newData.Length > 1)
                        {
                            newData = newData.Remove(0, 2);
                            newData = newData.Insert(0, data);
                        }
                        else
                        {
                            newData = data;
                        }
                        break;
                    case 2:
                        Page2 = data;
                        if (newData != null && newData.Length > 3) newData = newData.Remove(2, 2);
                        // If the string is shorter than 2, Insert at index 2 throws. The catch
                        // then returns that exception's message as a failure.
                        newData = newData.Insert(2, data);
                        break;
                    case 3:
                        Page3 = data;
                        if (newData != null && newData.Length > 11) newData = newData.Remove(4, 8);
                        newData = newData.Insert(4, data);
                        break;
                    case 4:
                        Page4 = data;
                        if (newData != null && newData.Length > 21) newData = newData.Remove(12, 10);
                        newData = newData.Insert(12, data);
                        break;
                }
                if (!TransponderDataSet(newData).IsSuccess) return result;
                result.IsSuccess = true;
                result.Message = "4D Data Değiştirildi";
                return result;
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
                return result;
            }
        }

        /// <summary>
        /// Stores the plain concatenation without checking widths, so the per-page offsets only
        /// hold for inputs of 2, 2, 8 and 10 characters. An exception keeps the default failure
        /// message.
        /// </summary>
        public virtual CoreResult Dst4DDataSet(string page1, string page2, string page3, string page4)
        {
            var result = new CoreResult() { IsSuccess = false, Message = "4D Data Değiştirilemedi" };
            try
            {
                Page1 = page1;
                Page2 = page2;
                Page3 = page3;
                Page4 = page4;
                if (!TransponderDataSet(page1 + page2 + page3 + page4).IsSuccess) return result;
                result.IsSuccess = true;
                result.Message = "4D Data Değiştirildi";
                return result;
            }
            catch (Exception)
            {
                return result;
            }
        }
        /// <summary>
        /// The lock byte is not part of the combined string. The string is resent only to raise the
        /// change event, and success is reported once the byte is stored.
        /// </summary>
        public CoreResult Dst4DLockInfoSet(byte lockInfo)
        {
            var result = new CoreResult() { IsSuccess = false, Message = "4D Lock Info Değiştirilemedi" };
            try
            {
                PageLockInfo = lockInfo;
                TransponderDataSet(Page1 + Page2 + Page3 + Page4);
                result.IsSuccess = true;
                result.Message = "4D Lock Info Değiştirildi";
            }
            catch (Exception)
            {
                return result;
            }
            return result;
        }
    }
}
