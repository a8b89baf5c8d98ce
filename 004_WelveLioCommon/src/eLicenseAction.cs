/*
 * Two license actions: activate, or request a trial.
 */
namespace WelveLio.Common
{
    public enum eLicenseAction
    {
        Activate,
        RequestTrial
    }
}
