/*
 * Defines an attribute that attaches help-topic metadata to a field, allowed once per field: a
 * topic id, a cross-company content flag and a skin name, each a serializable data-contract
 * member.
 */
using System;
using System.Runtime.Serialization;

namespace com.galvenex.EnumMetadata.Samples
{
    [ AttributeUsage( AttributeTargets.Field, Inherited = false, AllowMultiple = false ) ]
    [DataContract]
    public class HelpTopicInfoAttribute : Attribute, IHelpTopicInfo
    {

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public bool IsContentCrossCompany { get; set; }

        [DataMember]
        public string SkinName { get; set; }

        public HelpTopicInfoAttribute()
        {

        }

        /// <summary>
        /// Without this constructor, Id and SkinName stay null and the flag stays false.
        /// </summary>
        public HelpTopicInfoAttribute(string id, bool isContentCrossCompany, string skinName)
        {
            this.Id = id;
            this.IsContentCrossCompany = isContentCrossCompany;
            this.SkinName = skinName;
        }
    }
}
