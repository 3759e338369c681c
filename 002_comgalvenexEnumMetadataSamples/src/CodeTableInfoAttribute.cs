/*
 * Provides one type that serves as both an attribute on enum fields and the metadata object read
 * back from them. The interface lets callers read the values without depending on the attribute
 * class.
 */
using System;

namespace com.galvenex.EnumMetadata.Samples
{
    /// <summary>
    /// Interface for CodeTable info that allows mock for unit test
    /// </summary>
    public interface ICodeTableInfo
    {
        /// <summary>
        /// The property set lists every value a code table entry can carry.
        /// </summary>
        int MappedId { get; set; }
        string MappedCode { get; set; }
        string ShortName { get; set; }
        string LongName { get; set; }
        string Description { get; set; }
        string Tag { get; set; }
    }

    /// <summary>
    /// Concrete type used to define EnumMetadata in compile time
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public class CodeTableInfoAttribute : Attribute, ICodeTableInfo
    {
        /// <summary>
        /// With the parameterless constructor, values are set by named arguments, as CbiType does
        /// for MappedId, MappedCode and Description.
        /// </summary>
        public CodeTableInfoAttribute() { }
        /// <summary>
        /// Sets only ShortName and LongName, and the three-argument overload also sets Description.
        /// MappedId, MappedCode and Tag are left at their defaults.
        /// </summary>
        public CodeTableInfoAttribute(string shortName, string longName) { ShortName = shortName; LongName = longName; }
        public CodeTableInfoAttribute(string shortName, string longName, string description) { ShortName = shortName; LongName = longName; Description = description; }

        /// <summary>
        /// Each property is settable, so attribute named arguments can fill any mix of them.
        /// </summary>
        public int MappedId { get; set; }
        public string MappedCode { get; set; }
        public string ShortName { get; set; }
        public string LongName { get; set; }
        public string Description { get; set; }
        public string Tag { get; set; }
    }
}
