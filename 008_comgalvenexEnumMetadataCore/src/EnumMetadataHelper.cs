/*
 * Reads per-member metadata from enums decorated with EnumInfoSpecificationAttribute. Info and
 * InfoLax fetch that enum-level attribute and verify it. In Static mode they return the member's
 * own attribute of MetadataAttributeType. In Dynamic mode they deserialize the JSON held in the
 * member's EnumDynamicInfoAttribute into OutputType. GetEnumInstance turns an int or a name into a
 * member and substitutes -1 when the input doesn't match. FindEnumInstances and ExtractEnumList
 * walk the members, get each one's info through Info, and read one property whose name comes from
 * a lambda resolved by ReflectionUtil.GetProperty.
 */
using com.galvenex.EnumMetadata.Core.Attributes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Text;

namespace com.galvenex.EnumMetadata.Core
{
    public static class EnumMetadataHelper
    {
        /// <summary>
        /// Substitute value for unmatched input; Enum.ToObject accepts it even when T declares no
        /// -1 member, giving an undefined value. InfoLax treats a Dynamic-mode value equal to it as
        /// having no info.
        /// </summary>
        public static readonly int InvalidEnumValueReplacementValue = -1;

        /// <summary>
        /// Strict lookup. It throws InvalidOperationException when the enum lacks the specification
        /// attribute. A value that names no single member makes ToString return digits, so no field
        /// is found and ArgumentException follows. In Static mode, a member without the attribute
        /// yields null.
        /// </summary>
        public static T Info<T>(this Enum enumInstance) where T : class
        {
            T info = default(T);

            if (enumInstance == null)
            {
                throw new ArgumentException("Parameter Enum enumInstance may not be null");
            }
            var enumInfoSpecification = GetEnumDefinitionAttribute<EnumInfoSpecificationAttribute>(enumInstance);
            VerifyEnumInfoSpecificationAttribute(enumInfoSpecification);

            switch (enumInfoSpecification.InfoMode)
            {
                case InfoModeOptions.Static:
                    // Static mode returns the member's attribute of MetadataAttributeType; the cast
                    // throws if T is not compatible with that type.
                    info = (T)GetEnumInstanceAttribute(enumInstance, enumInfoSpecification.MetadataAttributeType);
                    break;
                case InfoModeOptions.Dynamic:
                    info = GetEnumDynamicInfo<T>(enumInstance);
                    break;
            }
            return info;
        }

        /// <summary>
        /// Lenient lookup that needs a parameterless T. A null enum gives new T(), but a missing
        /// specification attribute still throws.
        /// </summary>
        public static T InfoLax<T>(this Enum enumInstance) where T : class, new()
        {
            T info = default(T);

            if (enumInstance == null)
            {
                info = new T();
            }
            else
            {
                var enumInfoSpecification = GetEnumDefinitionAttribute<EnumInfoSpecificationAttribute>(enumInstance);
                VerifyEnumInfoSpecificationAttribute(enumInfoSpecification);

                switch (enumInfoSpecification.InfoMode)
                {
                    case InfoModeOptions.Static:
                        // Only a value with no matching field gets a fresh attribute instance. A
                        // member field lacking the attribute still gives null.
                        info = (T)GetEnumInstanceAttributeLax(enumInstance, enumInfoSpecification.MetadataAttributeType);
                        break;
                    case InfoModeOptions.Dynamic:
                        // Only the exact -1 value maps to new T(). Any other undefined value still
                        // reaches GetEnumDynamicInfo and throws there, because no field matches
                        // its name.
                        if (Convert.ToInt32(enumInstance) == InvalidEnumValueReplacementValue)
                        {
                            info = new T();
                        }
                        else
                        {
                            info = GetEnumDynamicInfo<T>(enumInstance);
                        }
                        break;
                }
            }
            return info;
        }

        /// <summary>
        /// Finds the member's field by its ToString name, so only values equal to one declared
        /// member resolve. For a combined flags value or an undefined number, the field is null and
        /// GetSingleMemberAttribute throws ArgumentException.
        /// </summary>
        public static object GetEnumInstanceAttribute(this Enum enumInstance, Type soughtAttributeType)
        {
            if ((enumInstance == null) || (soughtAttributeType == null))
            {
                throw new ArgumentException("Parameters Enum enumInstance and Type soughtAttributeType must both be assigned non-null values.");
            }
            var enumFieldInfo = enumInstance.GetType().GetTypeInfo().GetDeclaredField(enumInstance.ToString());
            return GetSingleMemberAttribute(enumFieldInfo, soughtAttributeType);
        }

        /// <summary>
        /// Returns a new soughtAttributeType for a null enum or an unmatched value; Activator needs
        /// a public parameterless constructor for this. A matched field without the attribute still
        /// returns null.
        /// </summary>
        public static object GetEnumInstanceAttributeLax(this Enum enumInstance, Type soughtAttributeType)
        {
            object attribute = null;

            if (soughtAttributeType == null)
            {
                throw new ArgumentException("Parameter Type soughtAttributeType must be assigned a non-null value.");
            }
            if (enumInstance != null)
            {
                var enumFieldInfo = enumInstance.GetType().GetTypeInfo().GetDeclaredField(enumInstance.ToString());
                if (enumFieldInfo != null)
                {
                    attribute = GetSingleMemberAttribute(enumFieldInfo, soughtAttributeType);
                }
                else
                {
                    attribute = Activator.CreateInstance(soughtAttributeType);
                }
            }
            else
            {
                attribute = Activator.CreateInstance(soughtAttributeType);
            }
            return attribute;
        }

        /// <summary>
        /// For example, 2 becomes the member with value 2 if it is defined, and otherwise becomes
        /// -1. Enum.IsDefined throws if T is not an enum or its underlying type isn't int.
        /// </summary>
        public static T GetEnumInstance<T>(int enumValue)
        {
            T retInstance;

            if(Enum.IsDefined(typeof(T), enumValue))
            {
                retInstance = (T)Enum.ToObject(typeof(T), enumValue);
            }
            else
            {
                retInstance = (T)Enum.ToObject(typeof(T), InvalidEnumValueReplacementValue);
            }
            return retInstance;
        }

        /// <summary>
        /// Parses names case-insensitively. TryParse also accepts numeric strings, so "7" succeeds
        /// even when 7 is undefined. Only text that fails to parse gets -1.
        /// </summary>
        public static T GetEnumInstance<T>(string enumValue) where T : struct
        {
            T retInstance;

            if(!Enum.TryParse<T>(enumValue, true, out retInstance))
            {
                retInstance = (T)Enum.ToObject(typeof(T), InvalidEnumValueReplacementValue);
            }
            return retInstance;
        }

        /// <summary>
        /// Only the name of the property in the lambda is used, never its value. The property is
        /// looked up among those declared on the info object's runtime type, so inherited
        /// properties are not found. Any member whose Info call fails makes the whole search throw.
        /// </summary>
        public static IEnumerable<T> FindEnumInstances<T, I, S>(this Expression<Func<S>> field, S valueToMatch) where I : class
        {
            List<T> retList;
            string fieldName;
            Enum foundEnumInstance;
            I info;
            PropertyInfo fieldInfo;
            S fieldValue;
            T foundItem;

            if (field == null)
            {
                throw new ArgumentException("A lamba expression must be specified to indicate which fields of the associated info object should be checked for the search value");
            }
            retList = new List<T>();
            fieldName = ReflectionUtil.GetProperty(field).Name;

            foreach (T enumInstance in Enum.GetValues(typeof(T)))
            {
                foundEnumInstance = enumInstance as Enum;
                info = foundEnumInstance.Info<I>();
                if (info != null)
                {
                    fieldInfo = info.GetType().GetTypeInfo().GetDeclaredProperty(fieldName);
                    if (fieldInfo != null)
                    {
                        // The cast throws if the boxed property value is not exactly S, for
                        // example an int read as long. A null property value never matches, even
                        // when valueToMatch is null.
                        fieldValue = (S)fieldInfo.GetValue(info);
                        if (fieldValue != null)
                        {
                            if (fieldValue.Equals(valueToMatch))
                            {
                                foundItem = (T)Enum.ToObject(typeof(T), foundEnumInstance);
                                retList.Add(foundItem);
                            }
                        }
                    }
                }
            }
            return retList;
        }

        public static List<KeyValuePair<T, string>> ExtractEnumList<T, I, S>(this Expression<Func<S>> nameField) where I : class
        {
            // Enum.GetValues returns a runtime T[], so the cast to IEnumerable<T> succeeds.
            var enumInstances = (IEnumerable<T>)Enum.GetValues(typeof(T));
            return ExtractEnumList<T, I, S>(nameField, enumInstances);
        }

        /// <summary>
        /// Results follow the order of enumInstances. Members whose info is null, or whose info
        /// lacks the declared property, are left out.
        /// </summary>
        public static List<KeyValuePair<T, string>> ExtractEnumList<T, I, S>(this Expression<Func<S>> nameField, IEnumerable<T> enumInstances) where I : class
        {
            var extractedEnumList = new List<KeyValuePair<T, string>>();
            var fieldName = ReflectionUtil.GetProperty(nameField).Name;

            foreach (var typedEnum in enumInstances)
            {
                var enumValue = typedEnum as Enum;
                I attrVal = enumValue.Info<I>();
                if (attrVal != null)
                {
                    PropertyInfo pi = attrVal.GetType().GetTypeInfo().GetDeclaredProperty(fieldName);
                    if (pi != null)
                    {
                        S fieldValue = (S)pi.GetValue(attrVal, null);
                        extractedEnumList.Add(new KeyValuePair<T, string>((T)Enum.ToObject(typeof(T), enumValue), fieldValue.ToString()));
                    }
                }
            }
            return extractedEnumList;
        }

        /// <summary>
        /// Shared precondition check. A missing attribute throws InvalidOperationException. Null
        /// types, or a mode other than 1 or 2, throw ArgumentException.
        /// </summary>
        private static void VerifyEnumInfoSpecificationAttribute(EnumInfoSpecificationAttribute enumInfoSpecificationAttribute)
        {
            if(enumInfoSpecificationAttribute == null)
            {
                throw new InvalidOperationException("'Info' extension method cannot be invoked on an enum unless that enum has been attributed with EnumInfoSpecificationAttribute");
            }
            if((enumInfoSpecificationAttribute.MetadataAttributeType == null) || (enumInfoSpecificationAttribute.OutputType == null))
            {
                throw new ArgumentException("EnumInfoSpecificationAttribute must have non-null values provided for the MetadataAttributeType and OutputType properties");
            }
            if(!Enum.IsDefined(typeof(InfoModeOptions), enumInfoSpecificationAttribute.InfoMode))
            {
                throw new ArgumentException("Unknown InfoMode specified for the EnumInfoSpecificationAttribute.");
            }
        }

        /// <summary>
        /// Deserializes into OutputType and then casts with as, so an OutputType not assignable to
        /// T yields null instead of throwing.
        /// </summary>
        private static T GetEnumDynamicInfo<T>(Enum enumInstance) where T : class
        {
            T dynamicInfo;

            if (enumInstance == null)
            {
                throw new ArgumentException("Parameter Enum enumInstance may not be null");
            }
            var enumInfoSpecification = GetEnumDefinitionAttribute<EnumInfoSpecificationAttribute>(enumInstance);
            VerifyEnumInfoSpecificationAttribute(enumInfoSpecification);

            var enumDynamicInfoAttribute = GetEnumInstanceAttribute<EnumDynamicInfoAttribute>(enumInstance);
            if (enumDynamicInfoAttribute == null)
            {
                throw new InvalidOperationException("The enum instance must be attributed with the EnumDynamicInfo attribute when the enum definition has an EnumInfoSpecification attribute that specifies InfoModeOptions.Dynamic as the metadata source");
            }
            var serializer = new DataContractJsonSerializer(enumInfoSpecification.OutputType);
            // Encoding.Unicode produces UTF-16LE bytes without a byte-order mark, and the JSON
            // reader has to recognise that encoding. A null Info string makes GetBytes throw
            // ArgumentNullException.
            using (MemoryStream ms = new MemoryStream(Encoding.Unicode.GetBytes(enumDynamicInfoAttribute.Info)))
            {
                dynamicInfo = serializer.ReadObject(ms) as T;
            }
            return dynamicInfo;
        }

        /// <summary>
        /// Looks only at attributes declared directly on the member (inherit is false). Returns the
        /// first match, or null if there is none.
        /// </summary>
        private static object GetSingleMemberAttribute(MemberInfo decoratedMember, Type soughtAttributeType)
        {
            object retAttribute;
            IEnumerable<Attribute> retAttributes;
            if ((decoratedMember == null) || (soughtAttributeType == null))
            {
                throw new ArgumentException("Parameters MemberInfo decoratedMember and Type soughtAttributeType must both be assigned non-null values.");
            }
            retAttribute = null;
            retAttributes = (IEnumerable<Attribute>)decoratedMember.GetCustomAttributes(soughtAttributeType, false);
            if (retAttributes.Count() > 0)
            {
                retAttribute = retAttributes.First();
            }
            return retAttribute;
        }

        /// <summary>
        /// The direct cast lets null through but throws if the object is not a T.
        /// </summary>
        private static T GetEnumInstanceAttribute<T>(Enum enumInstance) where T : Attribute
        {
            return (T)GetEnumInstanceAttribute(enumInstance, typeof(T));
        }

        /// <summary>
        /// Reads from the enum type itself, not from a member. GetCustomAttribute&lt;T&gt; throws
        /// AmbiguousMatchException if several are found; AllowMultiple = false rules this out for
        /// the specification attribute.
        /// </summary>
        private static T GetEnumDefinitionAttribute<T>(Enum enumInstance) where T : Attribute
        {
            if (enumInstance == null)
            {
                throw new ArgumentException("Parameter Enum enumInstance may not be null.");
            }
            return enumInstance.GetType().GetTypeInfo().GetCustomAttribute<T>();
        }
    }
}
