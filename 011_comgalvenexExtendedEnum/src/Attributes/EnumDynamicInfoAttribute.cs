using System;
using System.Linq;

namespace com.galvenex.ExtendedEnum.Attributes
{
    /// <summary>
    /// 
    /// Attribute to be used in concert with the extension method 'Info' to 
    /// extract meta data associated with an enum
    /// 
    /// This version of the attribute is what must be used when the meta 
    /// data needs to be provided at runtime.
    /// 
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumDynamicInfoAttribute : System.Attribute
    {
        #region Data Members

        /// <summary>
        /// Holds the raw text that Info deserializes with Newtonsoft.Json into the OutputType named
        /// by the enum's EnumInfoSpecificationAttribute, so it must be valid JSON for that type.
        /// </summary>
        private String info;

        #endregion


        #region Properties

        public String Info
        {
            get { return info; }
            set { info = value; }
        }

        #endregion

        #region Construction

        /// <summary>
        /// Constructor accepting all external dependencies needed to 
        /// properly service the instance.
        /// 
        /// In this case, the constructor must be passed a a capture of the meta data
        /// for this particular enum value.   That info must have been 
        /// captured from the source meta data ('FakeWebDB data" for instance).  
        /// 
        /// It is up to the developer to ensure that a correct JSON 
        /// representation for the particular metadata implementation specified
        /// by the EnumInfoSpecificationAttribute associated with the enum
        /// 
        /// </summary>
        public EnumDynamicInfoAttribute(String info)
        {
            // The value is stored as given and only parsed when Info is called, so malformed JSON
            // surfaces at lookup time rather than here.
            Info = info;
        }

        #endregion
    }
}
