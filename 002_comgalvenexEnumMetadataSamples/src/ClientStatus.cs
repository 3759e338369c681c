/*
 * Gives each ClientStatus member a JSON string that Dynamic mode maps onto ClientStatusInfo. The
 * JSON keys match that class's property names.
 */
using com.galvenex.EnumMetadata.Core.Attributes;

namespace com.galvenex.EnumMetadata.Samples
{
    /// <summary>
    /// The ClientStatus enumeration lists client statuses.
    /// </summary>
    [EnumInfoSpecification(InfoModeOptions.Dynamic, typeof(EnumDynamicInfoAttribute), typeof(ClientStatusInfo))]
    public enum ClientStatus
    {
        /// <summary>
        /// The Id values run 10, 11 and 12, apart from the enum values 0, 1 and 2. Only Unknown has
        /// IsMapped false.
        /// </summary>
        [EnumDynamicInfo("{\"Id\": 10, \"Code\":\"U\", \"Description\":\"Unknown Status\", \"IsMapped\": false}")]
        Unknown = 0,
        [EnumDynamicInfo("{\"Id\": 11, \"Code\":\"A\", \"Description\":\"Active Status\", \"IsMapped\": true}")]
        Active = 1,
        [EnumDynamicInfo("{\"Id\": 12, \"Code\":\"I\", \"Description\":\"Inactive Status\", \"IsMapped\": true}")]
        Inactive = 2,
    }
}
