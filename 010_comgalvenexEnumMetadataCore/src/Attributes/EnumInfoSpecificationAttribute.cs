using System;
using System.Runtime.Serialization;

namespace com.galvenex.EnumMetadata.Core.Attributes
{
    [AttributeUsage(AttributeTargets.Enum, AllowMultiple = false, Inherited = false)]
    [DataContract]
    public class EnumInfoSpecificationAttribute : Attribute
    {
        /// <summary>
        /// MetadataAttributeType and OutputType must both be non-null or every Info call on this
        /// enum throws; MetadataAttributeType is the attribute type read in Static mode and
        /// OutputType the JSON target type in Dynamic mode.
        /// </summary>
        public EnumInfoSpecificationAttribute(InfoModeOptions infoMode, Type metadataAttributeType, Type outputType)
        {
            this.InfoMode = infoMode;
            this.MetadataAttributeType = metadataAttributeType;
            this.OutputType = outputType;
        }
        [DataMember]
        public InfoModeOptions InfoMode { get; set; }
        [DataMember]
        public Type MetadataAttributeType { get; set; }
        [DataMember]
        public Type OutputType { get; set; }
    }
}
