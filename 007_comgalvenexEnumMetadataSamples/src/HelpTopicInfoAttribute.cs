/*
 * Field attribute holding a help topic's id, cross-company flag and skin name. It implements
 * IHelpTopicInfo, so the attribute instance can itself be returned as metadata.
 */
using System;
using System.Runtime.Serialization;

namespace com.galvenex.EnumMetadata.Samples
{
    [DataContract]
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public class HelpTopicInfoAttribute : Attribute, IHelpTopicInfo
    {
        /// <summary>
        /// Kept as a string, so ids such as "000" keep their leading zeros, which an int would
        /// reduce to 0.
        /// </summary>
        [DataMember]
        public string Id { get; set; }
        [DataMember]
        public bool IsContentCrossCompany { get; set; }
        [DataMember]
        public string SkinName { get; set; }

        public HelpTopicInfoAttribute()
        {
        }

        public HelpTopicInfoAttribute(string id, bool isContentCrossCompany, string skinName)
        {
            Id = id;
            IsContentCrossCompany = isContentCrossCompany;
            SkinName = skinName;
        }
    }
}
