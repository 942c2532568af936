/*
 * Result objects for operations that can fail: R carries a success flag and error text, and R<T>
 * adds a returned value. The static factories fill both types, with an empty error message on
 * success.
 */
namespace CtrlrInterface
{
    public class R
    {
        public bool IsSuccess { get; set; }

        public string ErrorMessage { get; set; }

        public static R Success()
        {
            return new R
            {
                IsSuccess = true,
                ErrorMessage = string.Empty
            };
        }

        public static R Fail(string msg)
        {
            return new R
            {
                IsSuccess = false,
                ErrorMessage = msg
            };
        }

        public static R<T> Success<T>(T value)
        {
            return new R<T>
            {
                IsSuccess = true,
                ErrorMessage = string.Empty,
                Content = value
            };
        }

        /// <summary>
        /// Content is left at default(T) on failure.
        /// </summary>
        public static R<T> Fail<T>(string message)
        {
            return new R<T>
            {
                IsSuccess = false,
                ErrorMessage = message
            };
        }
    }

    public class R<T> : R
    {
        public T Content { get; set; }
    }
}
