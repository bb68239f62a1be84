/*
 * Wraps a call's outcome: a success flag, a message and the returned data.
 */
namespace Domain
{
    public class ApiResponse<T>
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public T Data { get; set; }
    }
}
