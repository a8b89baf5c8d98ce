/*
 * Build platforms the commands accept; the platform option is parsed into these member names with
 * Enum.TryParse, so values must match them exactly, such as AnyCPU.
 */
namespace WelveLio.Api
{
    // This enumeration exists because the EnvDTE.Project.ConfigurationManager returns an enum of "Any CPU" which is 
    // not accepted as this actual value for the ConfiguraitonManger.ActiveConfiguration.PlatformName which returns a string of "Any CPU"
    // So this enum will allow the developer selected the "Any CPU" from a list of supported options and can be parsed into the correct string for the ObBuildManager
    public enum ePlatform
    {
        x86,
        x64,
        AnyCPU
    }
}
