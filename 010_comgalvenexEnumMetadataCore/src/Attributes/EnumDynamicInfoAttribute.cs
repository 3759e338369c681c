/*
 * Attribute for an enum member: Info holds a JSON string that EnumMetadataHelper deserializes into
 * the enum's OutputType in Dynamic mode.
 */
using System;
using System.Runtime.Serialization;

namespace com.galvenex.EnumMetadata.Core.Attributes
{
    [AttributeUsage(AttributeTargets.Field)]
    [DataContract]
    public class EnumDynamicInfoAttribute : Attribute
    {
        public EnumDynamicInfoAttribute()
        {
        }
        public EnumDynamicInfoAttribute(string info)
        {
            this.Info = info;
        }
        [DataMember]
        public string Info { get; set; }
    }
}
