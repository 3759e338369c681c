/*
 * Attaches JSON text to each member, with dynamic mode and ClientStatusInfo as the output type,
 * and each JSON key matches a ClientStatusInfo property.
 */
using com.galvenex.EnumMetadata.Core.Attributes;

namespace com.galvenex.EnumMetadata.Samples
{
    [EnumInfoSpecification(InfoModeOptions.Dynamic, typeof(EnumDynamicInfoAttribute), typeof(ClientStatusInfo))]
    public enum ClientStatus
    {
        /// <summary>
        /// Id runs from 10 to 12 while the enum values run from 0 to 2, so Id is not the enum
        /// value.
        /// </summary>
        [EnumDynamicInfo("{\"Id\": 10, \"Code\":\"U\", \"Description\":\"Unknown Status\", \"IsMapped\": false}")]
        Unknown = 0,

        [EnumDynamicInfo("{\"Id\": 11, \"Code\":\"A\", \"Description\":\"Active Status\", \"IsMapped\": true}")]
        Active = 1,

        [EnumDynamicInfo("{\"Id\": 12, \"Code\":\"I\", \"Description\":\"Inactive Status\", \"IsMapped\": true}")]
        Inactive = 2
    }
}
