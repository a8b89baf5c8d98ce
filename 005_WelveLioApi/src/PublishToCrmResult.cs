/*
 * Publish outcome; adds nothing beyond the shared success and message.
 */
namespace WelveLio.Api
{
    public class PublishToCrmResult : ApiResult
    {
    }
}
