using System;

namespace com.galvenex.EnumMetadata.Samples
{
    /// <summary>
    /// Interface for HelpTopic info that allows mock for unit test
    /// </summary>
    public interface IHelpTopicInfo
    {
        string Id { get; set; }
        bool IsContentCrossCompany { get; set; }
        string SkinName { get; set; }
    }

    /// <summary>
    /// Concrete type used to define EnumMetadata in compile time
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public class HelpTopicInfoAttribute : Attribute, IHelpTopicInfo
    {
        public HelpTopicInfoAttribute() { }

        /// <summary>
        /// Argument order follows the HelpTopic declarations: id, cross-company flag, skin name.
        /// </summary>
        public HelpTopicInfoAttribute(string id, bool isContentCrossCompany, string skinName)
        {
            Id = id;
            IsContentCrossCompany = isContentCrossCompany;
            SkinName = skinName;
        }

        /// <summary>
        /// Id is a string, so codes such as "000" keep their leading zeros.
        /// </summary>
        public string Id { get; set; }
        public bool IsContentCrossCompany { get; set; }
        public string SkinName { get; set; }
    }
}
