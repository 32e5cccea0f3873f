/*
 * Extends the four-page model with pages 6 to 12, 29 and 30, which are held only as separate
 * strings, and with two more lock bytes. Only pages 1 to 4 go into the combined string passed to
 * TransponderDataSet, so editing any other page resends that string unchanged. Page 30 drives
 * Mode80Bit, which raises ModeChanged only on a real change with a handler attached. Of the two
 * per-page setters, only the Dst4DDataSet override checks lengths before removing a slice.
 */
using System;
using System.Collections.Generic;
using ZedFULL.Core.Enums.Transponder;

namespace ZedFULL.Core.Models
{
    public sealed class Texas4D80Bit : Texas4D
    {
        private string _page30;
        public event Texas4D80BitModeChangedHandler ModeChanged;
        private TexasDst80BitMode _mode80Bit;

        public string Page6 { get; private set; }
        public string Page7 { get; private set; }
        public string Page8 { get; private set; }
        public string Page9 { get; private set; }
        public string Page10 { get; private set; }
        public string Page11 { get; private set; }
        public string Page12 { get; private set; }
        public string Page29 { get; private set; }
        public string Page30
        {
            get
            {
                return _page30;
            }
            private set
            {
                // Page 30 decides the mode: "0000" gives ModeUnknow, "4608" gives Mode80Bit, and
                // any other value gives Mode80BitBasic. The field is stored first, so ModeChanged
                // handlers read the new Page30.
                _page30 = value;
                if (!value.Equals("0000"))
                {
                    Mode80Bit = (value.Equals("4608") ? TexasDst80BitMode.Mode80Bit : TexasDst80BitMode.Mode80BitBasic);
                }
                else
                {
                    Mode80Bit = TexasDst80BitMode.ModeUnknow;
                }
            }
        }
        public byte PageLockInfo2 { get; private set; }
        public byte PageLockInfo3 { get; private set; }

        /// <summary>
        /// The field is stored before notifying, so handlers that read Mode80Bit see the new value.
        /// The event args carry only the new mode, so handlers can't get the previous mode from
        /// them.
        /// </summary>
        public TexasDst80BitMode Mode80Bit
        {
            get
            {
                return this._mode80Bit;
            }
            set
            {
                var oldValue = _mode80Bit;
                _mode80Bit = value;
                if (ModeChanged == null) return;
                if (oldValue == value) return;
                var eventArgs = new Texas4D80BitModeChangedEventArgs(value);
                ModeChanged(this, eventArgs);
            }
        }

        /// <summary>
        /// The defaults fix each page's width. Pages 1 to 4 total 22 characters, which the
        /// offset-based edits rely on, and are stored combined from the start. Mode starts at
        /// Mode40Bit, not the mode that "0000" would give.
        /// </summary>
        public Texas4D80Bit()
        {
            Page1 = "00";
            Page2 = "00";                      
            Page3 = "00000000";                
            Page4 = "0000000000";              
            Page6 = "0000000000";              
            Page7 = "0000000000";              
            Page8 = "0000000000";              
            Page9 = "0000000000";              
            Page10 = "0000000000";             
            Page11 = "0000000000";             
            Page12 = "0000000000";             
            Page29 = "00";                     
            // Writing the field directly skips the Page30 setter, so "0000" does not set
            // ModeUnknow, and Mode40Bit can then be assigned.
            _page30 = "0000";                 
            Mode80Bit = TexasDst80BitMode.Mode40Bit;
            TransponderDataSet(Page1 + Page2 + Page3 + Page4);
        }

        /// <summary>
        /// Assigns page 30 through Page30, so Mode80Bit follows it and ModeChanged can fire. Success
        /// is reported whatever TransponderDataSet returns.
        /// </summary>
        public CoreResult Texas4D80BitDataSet(string page1, string page2, string page3, string page4, string page6, string page7, string page8, string page9, string page10, string page11, string page12, string page29, string page30)
        {
            // Callers must keep pages 1 to 4 at 2, 2, 8 and 10 characters. For example, a
            // 3-character page 1 moves page 2 to offset 3 of the combined string, while the
            // per-page setters still edit at offset 2.
            var result = new CoreResult("DST 4D 80Bit Stored Data Set Unsuccess", false);
            try
            {
                Page1 = page1;
                Page2 = page2;
                Page3 = page3;
                Page4 = page4;
                Page6 = page6;
                Page7 = page7;
                Page8 = page8;
                Page9 = page9;
                Page10 = page10;
                Page11 = page11;
                Page12 = page12;
                Page29 = page29;
                // Page30 is assigned through its setter after the other pages. A null page30
                // throws in the Equals call, and the catch returns failure while the earlier pages
                // keep their new values.
                Page30 = page30;
                this.TransponderDataSet(Page1 + Page2 + Page3 + Page4);
                result.IsSuccess = true;
                result.Message = "DST 4D 80Bit Stored Data Set Success";
            }
            catch (Exception)
            {
                return result;
            }
            return result;
        }
        /// <summary>
        /// Remove runs here without a length check, so the combined string must already hold all 22
        /// characters of pages 1 to 4. A shorter or null string throws, and the exception message
        /// becomes the result. Example: page 2 set to "AB" on 22 zeros runs Remove(2,2) and then
        /// Insert(2,"AB"), giving "00AB" followed by 18 zeros.
        /// </summary>
        public CoreResult Texas4D80BitDataSet(byte pageNo, string data)
        {
            var result = new CoreResult("DST 4D 80Bit Stored Data Set Unsuccess", false);
            try
            {
                string newData = this.TransponderBaseData;
                switch (pageNo)
                {
                    case 1:
                        Page1 = data;
                        newData = newData.Remove(0, 2);
                        newData = newData.Insert(0, data);
                        break;
                    case 2:
                        Page2 = data;
                        newData = newData.Remove(2, 2);
                        newData = newData.Insert(2, data);
                        break;
                    case 3:
                        Page3 = data;
                        newData = newData.Remove(4, 8);
                        newData = newData.Insert(4, data);
                        break;
                    case 4:
                        Page4 = data;
                        newData = newData.Remove(12, 10);
                        newData = newData.Insert(12, data);
                        break;
                    // Pages 6 to 30 live only in their properties, so for them newData stays as
                    // read and is resent unchanged.
                    case 6:
                        Page6 = data;
                        break;
                    case 7:
                        Page7 = data;
                        break;
                    case 8:
                        Page8 = data;
                        break;
                    case 9:
                        Page9 = data;
                        break;
                    case 10:
                        Page10 = data;
                        break;
                    case 11:
                        Page11 = data;
                        break;
                    case 12:
                        Page12 = data;
                        break;
                    case 29:
                        Page29 = data;
                        break;
                    // Assigning page 30 can change Mode80Bit and fire ModeChanged before
                    // TransponderDataSet runs. For example, "4608" gives Mode80Bit.
                    case 30:
                        Page30 = data;
                        break;
                    // Page 5 has no property and is accepted as a no-op. Any page number not
                    // listed behaves the same way, and the combined string is still resent.
                    case 5:
                        break;
                }
                if (!this.TransponderDataSet(newData).IsSuccess) return result;
                result.IsSuccess = true;
                result.Message = "DST 4D-80Bit Data Değiştirildi";
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
            }
            return result;
        }
        /// <summary>
        /// Only the lock byte changes. The string is resent to notify subscribers, and success is
        /// reported once the byte is stored.
        /// </summary>
        public CoreResult Dst4DLockInfo2Set(byte lockInfo)
        {
            var result = new CoreResult() { IsSuccess = false, Message = "4D Lock Info Değiştirilemedi" };
            try
            {
                // Assigning the byte cannot throw, so the catch only sees exceptions raised during
                // TransponderDataSet.
                PageLockInfo2 = lockInfo;
                this.TransponderDataSet(Page1 + Page2 + Page3 + Page4);
                result.IsSuccess = true;
                result.Message = "4D Lock Info Değiştirildi";
            }
            catch (Exception)
            {
                return result;
            }
            return result;
        }
        /// <summary>
        /// Same as the page-2 lock setter, but for the third lock byte.
        /// </summary>
        public CoreResult Dst4DLockInfo3Set(byte lockInfo)
        {
            var result = new CoreResult() { IsSuccess = false, Message = "4D Lock Info Değiştirilemedi" };
            try
            {
                PageLockInfo3 = lockInfo;
                this.TransponderDataSet(Page1 + Page2 + Page3 + Page4);
                result.IsSuccess = true;
                result.Message = "4D Lock Info Değiştirildi";
            }
            catch (Exception)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Returns only page 3, the 8-character slice at offset 4 of the combined string.
        /// </summary>
        public override string ToString()
        {
            return this.Page3;
        }
        /// <summary>
        /// Uses the same offsets and length guards as Texas4D.Dst4DDataSet and also routes pages 6
        /// to 30. A call through a Texas4D reference can therefore update the extra pages and,
        /// through page 30, the mode.
        /// </summary>
        public override CoreResult Dst4DDataSet(byte pageNo, string data)
        {
            var result = new CoreResult() { IsSuccess = false, Message = "4D Data Değiştirilemedi" };
            try
            {
                var newData = this.TransponderBaseData ?? "";
                switch (pageNo)
                {
                    case 1:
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
                        // As in the base class, a combined string shorter than the insert index
                        // makes Insert throw, and the exception message is returned as a failure.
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
                    case 6:
                        Page6 = data;
                        break;
                    case 7:
                        Page7 = data;
                        break;
                    case 8:
                        Page8 = data;
                        break;
                    case 9:
                        Page9 = data;
                        break;
                    case 10:
                        Page10 = data;
                        break;
                    case 11:
                        Page11 = data;
                        break;
                    case 12:
                        Page12 = data;
                        break;
                    case 29:
                        Page29 = data;
                        break;
                    case 30:
                        Page30 = data;
                        break;
                    case 5:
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
    }
}
