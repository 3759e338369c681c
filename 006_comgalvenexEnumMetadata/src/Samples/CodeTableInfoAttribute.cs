/*
 * Defines an attribute that attaches code-table metadata to a field, allowed once per field: a
 * mapped id and code, short and long names, a description and a tag. Every property is settable
 * and marked as a data-contract member, so the metadata can be serialized.
 */
using System;
using System.Runtime.Serialization;

namespace com.galvenex.EnumMetadata.Samples
{
    [ AttributeUsage( AttributeTargets.Field, Inherited = false, AllowMultiple = false ) ]
    [DataContract]
    public class CodeTableInfoAttribute : Attribute, ICodeTableInfo
    {
        [ DataMember ]
        public int MappedId { get; set; }
        [ DataMember ]
        public string MappedCode { get; set; }
        [ DataMember ]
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
        /// MappedId stays zero and MappedCode and Tag stay null unless set as named arguments.
        /// </summary>
        public CodeTableInfoAttribute(string shortName, string longName)
        {
            ShortName = shortName;
            LongName = longName;
        }
        public CodeTableInfoAttribute(string shortName, string longName, string description)
        {
            this.ShortName = shortName;
            this.LongName = longName;
            this.Description = description;
        }


    }

}
