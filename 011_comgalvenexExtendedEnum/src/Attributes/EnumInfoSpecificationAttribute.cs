using System;
using System.Linq;

namespace com.galvenex.ExtendedEnum.Attributes
{
    /// <summary>
    /// Attribute to be used with an Enum definition to enable a capability to 
    /// associate various static (metadata) attributes with an individual enum 
    /// instance via this attribute.
    /// 
    /// When an enum is attributed with this attribute, the following Capabilities
    /// are available:
    /// 
    /// 1) A reflection based API to access metadata for each individual enum value
    ///   associated with the enum (via the enum extension method 'Info' which 
    ///    effectively enables 'Enum.Info' code semantics)
    ///    
    /// (the syntax changes from 'MyEnum.Info' -> 'MyEnum.Instance.Info())
    /// 
    /// 2) Ability to specify the meta data source (and perspective) for the 
    /// enum metadata.  IE, this attribute enables specifying that metadata
    /// for an individual enum value is stored as 'static/compile time' attribute 
    /// assigned to an individual enum value or it may be ascertained dynamically
    /// at runtime by an external information source.
    /// 
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum, AllowMultiple = false, Inherited = false )]
    public class EnumInfoSpecificationAttribute : System.Attribute
    {
        /// <summary>
        /// Selects which branch Info takes; values outside InfoModeOptions are rejected by
        /// VerifyEnumInfoSpecificationAttribute.
        /// </summary>
        private InfoModeOptions infoMode;
        /// <summary>
        /// In Static mode this is the attribute type looked up on the enum value; it must be
        /// non-null for Info to run in either mode.
        /// </summary>
        private Type metadataAttributeType;
        /// <summary>
        /// In Dynamic mode this is the type the JSON is deserialized into; it must be non-null for
        /// Info to run in either mode.
        /// </summary>
        private Type outputType;
     

        /// <summary>
        /// Constructor accepting information necessary to dictate the behavior of the enum info extension method
        /// </summary>
        /// <param name="infoMode"></param>
        /// <param name="metadataAttributeType"></param>
        /// <param name="outputType"></param>
       
        public EnumInfoSpecificationAttribute(InfoModeOptions infoMode, Type metadataAttributeType, Type outputType)
        {
            this.infoMode = infoMode;
            this.metadataAttributeType = metadataAttributeType;
            this.outputType = outputType;
        }

        //---------------------------------------------------------  
        //public properties-----------------------------------------------
        public InfoModeOptions InfoMode
        {
            get { return infoMode; }
            set { infoMode = value; }
        }

        public Type MetadataAttributeType
        {
            get { return metadataAttributeType; }
            set { metadataAttributeType = value; }
        }

        public Type OutputType
        {
            get { return outputType; }
            set { outputType = value; }
        }
    }

    /// <summary>
    /// Numbering starts at 1, so a default-initialized field holding 0 fails the IsDefined check in
    /// VerifyEnumInfoSpecificationAttribute.
    /// </summary>
    public enum InfoModeOptions
    {
        // Static (metadata) resides in a compile time attribute applied to an enum value individually
        Static = 1,
        
        // Dynamic (metadata) retrieved  at the time of request for the metadata.
        Dynamic = 2
    }
}
