/*
 * Success flag and optional message shared by every API result.
 */
namespace WelveLio.Api
{
    public abstract class ApiResult
    {
        public bool Success { get;set;}
        public string Message { get;set;}
    }
}
