/*
 * Field attribute that holds code-table metadata and also serves as the returned metadata object
 * for CbiType. DataContract and DataMember mark all six properties for data-contract
 * serialization. At most one may be placed on a field, and it is not inherited.
 */
using System;
using System.Runtime.Serialization;

namespace com.galvenex.EnumMetadata.Samples
{
    [DataContract]
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public class CodeTableInfoAttribute : Attribute, ICodeTableInfo
    {
        [DataMember]
        public int MappedId { get; set; }

        [DataMember]
        public string MappedCode { get; set; }

        [DataMember]
        public string ShortName { get; set; }

        [DataMember]
        public string LongName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Tag { get; set; }

        public CodeTableInfoAttribute()
        {
        }

        /// <summary>
        /// Sets only the two names, so MappedId stays 0 and the other strings stay null.
        /// </summary>
        public CodeTableInfoAttribute(string shortName, string longName)
        {
            ShortName = shortName;
            LongName = longName;
        }

        public CodeTableInfoAttribute(string shortName, string longName, string description)
        {
            ShortName = shortName;
            LongName = longName;
            Description = description;
        }
    }
}
