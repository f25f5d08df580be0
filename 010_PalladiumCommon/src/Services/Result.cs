namespace Palladium.Common.Services
{
    /// <summary>
    /// represents value return with result type stating ocesss and Any Error
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Result<T> : ErrorResult
    {
        /// <summary>
        /// uri data of request
        /// </summary>
        public T Data { get; set; }

        /// <summary>
        /// set values appropiately and Sets Data
        /// </summary>
        /// <param name="data"></param>
        public void SetData(T data)
        {
            // Success clears any earlier error message and sets ErrorType to None, so the flags
            // never contradict the data.
            IsSuccess = true;
            ErrorMessage = null;
            ErrorType = Enums.ErrorType.None;
            Data = data;
        }
    }
}
