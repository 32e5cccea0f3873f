using System;
using ZedFULL.Core.Enums.Transponder;

namespace ZedFULL.Core.Models
{
    /// <summary>
    /// Base for every transponder; owns the combined data string and its change event.
    /// </summary>
    public abstract class Transponder
    {
        public event TransponderDataChangedHandler TransponderDataChanged;
        public string TransponderBaseData { get; private set; }
        /// <summary>
        /// The value is stored before the event fires, so a handler sees the new data. A handler
        /// that throws makes the call report failure with the exception message.
        /// </summary>
        public CoreResult TransponderDataSet(string value)
        {
            var result = new CoreResult("Transponder Data Set unsuccess", false);
            try
            {
                var oldData = this.TransponderBaseData;
                TransponderBaseData = value;
                result.IsSuccess = true;
                result.Message = "Transponder Data Set Success, But TransponderDataChanged Event Not Started";
                // Without subscribers the data is still stored and the result is a success, with a
                // message noting that no event ran.
                if (TransponderDataChanged == null) return result;
                var eventArgs = new TransponderDataChangedEventArgs(oldData, value);
                TransponderDataChanged(this, eventArgs);
                result.Message = "Transponder Data Set Success";
            }
            catch (Exception ex)
            {
                result.IsSuccess = false;
                result.Message = ex.Message;
                return result;
            }
            return result;
        }
        public TransponderWriteTypes TransponderWriteType { get; set; }
        public TransponderReadTypes TransponderReadType { get; set; }
    }
}
