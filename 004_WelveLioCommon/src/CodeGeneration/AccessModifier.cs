/*
 * Four access levels, implicitly numbered 0 to 3, so the default value is Public.
 */
namespace WelveLio.Common.CodeGeneration
{
    public enum AccessModifier
    {
        Public,
        Protected,
        Internal,
        Private
    }
}
