/*
 * Operation outcome: a success flag and a message, with a generic subclass that adds a Data
 * payload. The parameterless constructor starts as a failure with an empty message, and callers
 * then set the result to success.
 */
namespace ZedFULL.Core
{
    public class CoreResult
    {
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
        public CoreResult(string message, bool isSuccess)
        {
            this.Message = message;
            this.IsSuccess = isSuccess;
        }
        public CoreResult()
        {
            this.Message = "";
            this.IsSuccess = false;
        }
    }
    public class CoreResult<T> : CoreResult
    {
        public T Data { get; set; }
        public CoreResult() : base() { }
    }
}
