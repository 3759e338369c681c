using System;
using System.Runtime.Serialization;

namespace com.galvenex.EnumMetadata.Core.Attributes
{
    /// <summary>
    /// This attribute is meant to be applied to a member of a valid enum definition. It
    /// can only carry the JSON serialization of an object instance that is 
    /// of the type specified for the "OutputType" field of a matching 
    /// EnumInfoSpecificationAttribute instance.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    [DataContract]
    public class EnumDynamicInfoAttribute : Attribute
    {
        /// <summary>
        /// Parameterless form lets the attribute be built with Info set afterwards, leaving Info
        /// null until then.
        /// </summary>
        public EnumDynamicInfoAttribute()
        {
        }

        public EnumDynamicInfoAttribute(string info)
        {
            // Info must hold JSON readable as the OutputType of the enum's
            // EnumInfoSpecificationAttribute, or the dynamic lookup fails to deserialize.
            Info = info;
        }

        [DataMember]
        public string Info { get; set; }
    }
}
