/*
 * Selects where enum metadata comes from: a member attribute or member JSON.
 */
namespace com.galvenex.EnumMetadata.Core.Attributes
{
    public enum InfoModeOptions
    {
        Static = 1,
        Dynamic = 2
    }
}
