/*
 * Attaches help-topic metadata (an id, a cross-company content flag and a skin name) to a field,
 * and implements IHelpTopicInfo so the attribute itself serves as that metadata.
 */
namespace com.galvenex.EnumMetadata.Samples
{

    using System;

    /// <summary>
    /// Allows one instance per field and is not inherited.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public class HelpTopicInfoAttribute : Attribute, IHelpTopicInfo
    {
        /// <summary>
        /// Leaves Id and SkinName null and IsContentCrossCompany false unless named arguments set
        /// them.
        /// </summary>
        public HelpTopicInfoAttribute() { }

        public HelpTopicInfoAttribute(string id, bool isContentCrossCompany, string skinName)
        {            
            this.Id                    = id;
            this.IsContentCrossCompany = isContentCrossCompany;
            this.SkinName              = skinName;
        }

        #region Properties implementation IHelpTopicInfo

        public string Id { get; set; }

        public bool IsContentCrossCompany { get; set; }

        public string SkinName { get; set; }
        #endregion
    }
}
