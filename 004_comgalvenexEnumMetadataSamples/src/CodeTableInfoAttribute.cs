/*
 * Holds code-table metadata for one field as an attribute that also implements ICodeTableInfo, so
 * code that reads the attribute can use it directly as that interface.
 */
namespace com.galvenex.EnumMetadata.Samples
{

    using System;

    [Serializable]
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public class CodeTableInfoAttribute : Attribute, ICodeTableInfo
    {
        /// <summary>
        /// Leaves every property at its default (null strings, zero MappedId) unless named
        /// arguments set it.
        /// </summary>
        public CodeTableInfoAttribute() { }

        public CodeTableInfoAttribute(string shortName, string longName)
        {
            this.ShortName = shortName;
            this.LongName  = longName;
        }

        public CodeTableInfoAttribute(string shortName, string longName, string description)
        {
            this.ShortName   = shortName;
            this.LongName    = longName;
            this.Description = description;
        }

        #region Properties implementation ICodeTableInfo

        /// <summary>
        /// MappedId, MappedCode and Tag have no constructor parameter, so only named arguments in
        /// the attribute usage can set them.
        /// </summary>
        public int    MappedId   { get; set; }

        public string MappedCode { get; set; }

        public string ShortName  { get; set; }

        public string LongName   { get; set; }

        public string Description { get; set; }

        public string Tag  { get; set; }

        #endregion
    }
}
