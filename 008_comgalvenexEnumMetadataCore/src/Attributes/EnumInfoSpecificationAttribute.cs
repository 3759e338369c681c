/*
 * Declares the enum-level attribute that tells EnumMetadataHelper where each member's info comes
 * from: Static mode uses an attribute of MetadataAttributeType on the member, and Dynamic mode
 * deserializes JSON into OutputType. InfoModeOptions starts at 1, so 0 is not a defined mode.
 */
using System;
using System.Runtime.Serialization;

namespace com.galvenex.EnumMetadata.Core.Attributes
{
    [AttributeUsage(AttributeTargets.Enum, AllowMultiple = false, Inherited = false)]
    [DataContract]
    public class EnumInfoSpecificationAttribute : Attribute
    {
        public EnumInfoSpecificationAttribute(InfoModeOptions infoMode, Type metadataAttributeType, Type outputType)
        {
            InfoMode = infoMode;
            MetadataAttributeType = metadataAttributeType;
            OutputType = outputType;
        }

        [DataMember]
        public InfoModeOptions InfoMode { get; set; }
        [DataMember]
        public Type MetadataAttributeType { get; set; }
        [DataMember]
        public Type OutputType { get; set; }
    }

    public enum InfoModeOptions
    {
        Static = 1,
        Dynamic = 2
    }
}
