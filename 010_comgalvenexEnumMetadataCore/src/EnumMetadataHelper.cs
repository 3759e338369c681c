/*
 * Reads metadata attached to enum values in one of two ways, chosen by the enum type's
 * EnumInfoSpecificationAttribute. In Static mode the metadata is an attribute on each member, and
 * in Dynamic mode it is a JSON string in EnumDynamicInfoAttribute that is deserialized into
 * OutputType. Info and InfoLax read and validate that specification, then branch on InfoMode.
 * InfoLax returns fresh instances for null input, for Static values with no named member, and for
 * the Dynamic marker value. GetEnumInstance turns ints or names into enum values, falling back to
 * InvalidEnumValueReplacementValue, the marker InfoLax checks. FindEnumInstances and
 * ExtractEnumList call Info on each value and read one property by name.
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
        /// Marker returned by both GetEnumInstance overloads for unmatched input, and recognised by
        /// InfoLax in Dynamic mode; Enum.ToObject builds a value of -1 even when no member has it.
        /// </summary>
        public static readonly int InvalidEnumValueReplacementValue = -1;
        /// <summary>
        /// Throws on a null value, a missing or incomplete specification, or a value without a
        /// matching field; returns null when a Static field lacks the attribute. The cast to T
        /// fails if the Static attribute or the Dynamic OutputType is not assignable to T.
        /// </summary>
        public static T Info<T>(this Enum enumInstance) where T : class
        {
            T info = default(T);
            if (enumInstance == null) { throw new ArgumentException("Parameter Enum enumInstance may not be null"); }
            EnumInfoSpecificationAttribute definitionAttr = GetEnumDefinitionAttribute<EnumInfoSpecificationAttribute>(enumInstance);
            VerifyEnumInfoSpecificationAttribute(definitionAttr);
            switch (definitionAttr.InfoMode)
            {
                case InfoModeOptions.Static:
                    // Looks up the field named by ToString, so a value with no member name (for
                    // example 5 in an enum whose members are 1 and 2, whose ToString is "5") finds
                    // no field and makes GetSingleMemberAttribute throw.
                    info = (T)GetEnumInstanceAttribute(enumInstance, definitionAttr.MetadataAttributeType);
                    break;
                case InfoModeOptions.Dynamic:
                    // GetEnumDynamicInfo fetches and verifies the specification again before
                    // deserializing.
                    info = GetEnumDynamicInfo<T>(enumInstance);
                    break;
            }
            return info;
        }
        public static T InfoLax<T>(this Enum enumInstance) where T : class, new()
        {
            T info = default(T);
            if (enumInstance == null)
            {
                info = new T();
            }
            else
            {
                EnumInfoSpecificationAttribute definitionAttr = GetEnumDefinitionAttribute<EnumInfoSpecificationAttribute>(enumInstance);
                VerifyEnumInfoSpecificationAttribute(definitionAttr);
                switch (definitionAttr.InfoMode)
                {
                    case InfoModeOptions.Static:
                        // Values with no declared field get a fresh instance of MetadataAttributeType,
                        // which therefore needs a parameterless constructor.
                        info = (T)GetEnumInstanceAttributeLax(enumInstance, definitionAttr.MetadataAttributeType);
                        break;
                    case InfoModeOptions.Dynamic:
                        // Compares the numeric value with -1, so a value produced by
                        // GetEnumInstance's fallback yields an empty T here instead of reaching
                        // the member-attribute lookup.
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
        public static object GetEnumInstanceAttribute(this Enum enumInstance, Type soughtAttributeType)
        {
            if (enumInstance == null || soughtAttributeType == null)
            {
                throw new ArgumentException("Parameters Enum enumInstance and Type soughtAttributeType must both be assigned non-null values.");
            }
            // GetDeclaredField returns null when ToString gives a number or a comma list rather
            // than one member name; GetSingleMemberAttribute then throws ArgumentException.
            FieldInfo info = enumInstance.GetType().GetTypeInfo().GetDeclaredField(enumInstance.ToString());

            return GetSingleMemberAttribute(info, soughtAttributeType);
        }
        public static object GetEnumInstanceAttributeLax(this Enum enumInstance, Type soughtAttributeType)
        {
            object result = null;
            if (soughtAttributeType == null)
            {
                throw new ArgumentException("Parameter Type soughtAttributeType must be assigned a non-null value.");
            }
            if (enumInstance != null)
            {
                FieldInfo info = enumInstance.GetType().GetTypeInfo().GetDeclaredField(enumInstance.ToString());
                if (info != null)
                {
                    result = GetSingleMemberAttribute(info, soughtAttributeType);
                }
                else
                {
                    // Creating the instance needs a public parameterless constructor on
                    // soughtAttributeType, or Activator throws.
                    result = Activator.CreateInstance(soughtAttributeType);
                }
            }
            else
            {
                result = Activator.CreateInstance(soughtAttributeType);
            }
            return result;
        }
        public static T GetEnumInstance<T>(int enumValue)
        {
            T result;
            // Enum.IsDefined throws unless the boxed int matches the enum's underlying type, so
            // this overload suits int-based enums.
            if (Enum.IsDefined(typeof(T), enumValue))
            {
                result = (T)Enum.ToObject(typeof(T), enumValue);
            }
            else
            {
                // For an enum with members 1 and 2, an input of 7 is not defined and falls through
                // to here, returning the value -1 cast to T.
                result = (T)Enum.ToObject(typeof(T), InvalidEnumValueReplacementValue);
            }
            return result;
        }
        public static T GetEnumInstance<T>(string enumValue) where T : struct
        {
            T result;
            // Matching ignores case, so "red" finds a member named Red; numeric strings also
            // parse, even to values no member has.
            if (Enum.TryParse<T>(enumValue, true, out result) == false)
            {
                result = (T)Enum.ToObject(typeof(T), InvalidEnumValueReplacementValue);
            }
            return result;
        }
        public static IEnumerable<T> FindEnumInstances<T, I, S>(Expression<Func<S>> field, S valueToMatch) where I : class
        {
            if (field == null)
            {
                throw new ArgumentException("A lamba expression must be specified to indicate which fields of the associated info object should be checked for the search value");
            }
            List<T> matches = new List<T>();
            // The lambda is used only for the name of the property it points to; its value is
            // never evaluated.
            string fieldName = ReflectionUtil.GetProperty(field).Name;
            foreach (Enum enumEntry in Enum.GetValues(typeof(T)))
            {
                // Uses strict Info, so one Dynamic member without EnumDynamicInfoAttribute makes
                // the whole search throw, while Static members without the attribute are skipped.
                I enumInfo = Info<I>(enumEntry);
                if (enumInfo != null)
                {
                    // GetDeclaredProperty sees only properties declared on the runtime type of the
                    // info object, not inherited ones, so a property from a base class is not
                    // found and the value is skipped.
                    PropertyInfo fieldInfo = enumInfo.GetType().GetTypeInfo().GetDeclaredProperty(fieldName);
                    if (fieldInfo != null)
                    {
                        S fieldValue = (S)fieldInfo.GetValue(enumInfo);
                        // A null property value never matches, even when valueToMatch is null.
                        if (fieldValue != null && fieldValue.Equals(valueToMatch))
                        {
                            T enumValue = (T)Enum.ToObject(typeof(T), enumEntry);
                            matches.Add(enumValue);
                        }
                    }
                }
            }
            return matches;
        }
        public static List<KeyValuePair<T, string>> ExtractEnumList<T, I, S>(Expression<Func<S>> nameField) where I : class
        {
            // Enum.GetValues returns a T[] at runtime, which is why this cast to IEnumerable<T>
            // works.
            IEnumerable<T> enumInstances = (IEnumerable<T>)Enum.GetValues(typeof(T));
            return ExtractEnumList<T, I, S>(nameField, enumInstances);
        }
        public static List<KeyValuePair<T, string>> ExtractEnumList<T, I, S>(Expression<Func<S>> nameField, IEnumerable<T> enumInstances) where I : class
        {
            List<KeyValuePair<T, string>> extractedEnumList = new List<KeyValuePair<T, string>>();
            string nameFieldName = ReflectionUtil.GetProperty(nameField).Name;
            foreach (T typedEnum in enumInstances)
            {
                // When T is not an enum the 'as' gives null, and Info then throws
                // ArgumentException.
                Enum enumValue = typedEnum as Enum;
                I enumInfo = Info<I>(enumValue);
                if (enumInfo != null)
                {
                    PropertyInfo propertyInfo = enumInfo.GetType().GetTypeInfo().GetDeclaredProperty(nameFieldName);
                    if (propertyInfo != null)
                    {
                        S friendlyFieldValue = (S)propertyInfo.GetValue(enumInfo, null);
                        // Pairs keep the order of enumInstances; values whose info is null or
                        // lacks the property are left out rather than added with an empty name.
                        extractedEnumList.Add(new KeyValuePair<T, string>((T)Enum.ToObject(typeof(T), enumValue), friendlyFieldValue.ToString()));
                    }
                }
            }
            return extractedEnumList;
        }
        private static void VerifyEnumInfoSpecificationAttribute(EnumInfoSpecificationAttribute enumInfoSpecificationAttribute)
        {
            if (enumInfoSpecificationAttribute == null)
            {
                throw new InvalidOperationException("'Info' extension method cannot be invoked on an enum unless that enum has been attributed with EnumInfoSpecificationAttribute");
            }
            if (enumInfoSpecificationAttribute.MetadataAttributeType == null || enumInfoSpecificationAttribute.OutputType == null)
            {
                throw new ArgumentException("EnumInfoSpecificationAttribute must have non-null values provided for the MetadataAttributeType and OutputType properties");
            }
            // Only 1 (Static) and 2 (Dynamic) pass, so a cast value such as 0 or 3 fails here.
            if (Enum.IsDefined(typeof(InfoModeOptions), enumInfoSpecificationAttribute.InfoMode) == false)
            {
                throw new ArgumentException("Unknown InfoMode specified for the EnumInfoSpecificationAttribute.");
            }
        }
        private static T GetEnumDynamicInfo<T>(Enum enumInstance) where T : class
        {
            if (enumInstance == null) { throw new ArgumentException("Parameter Enum enumInstance may not be null"); }
            EnumInfoSpecificationAttribute definitionAttr = GetEnumDefinitionAttribute<EnumInfoSpecificationAttribute>(enumInstance);
            VerifyEnumInfoSpecificationAttribute(definitionAttr);
            EnumDynamicInfoAttribute dynamicEnumInfo = GetEnumInstanceAttribute<EnumDynamicInfoAttribute>(enumInstance);
            if (dynamicEnumInfo == null)
            {
                throw new InvalidOperationException(@"The enum instance must be attributed with the EnumDynamicInfo attribute when the enum definition has an EnumInfoSpecification attribute that specifies InfoModeOptions.Dynamic as the metadata source");
            }
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(definitionAttr.OutputType);
            T result;
            // The JSON text is handed to the serializer as UTF-16 bytes.
            using (MemoryStream dynamicInfoStream = new MemoryStream(Encoding.Unicode.GetBytes(dynamicEnumInfo.Info)))
            {
                // The 'as' yields null instead of throwing when the deserialized object is not a
                // T.
                result = serializer.ReadObject(dynamicInfoStream) as T;
            }
            return result;
        }        
        private static object GetSingleMemberAttribute(MemberInfo decoratedMember, Type soughtAttributeType)
        {
            if (decoratedMember == null || soughtAttributeType == null)
            {
                throw new ArgumentException("Parameters MemberInfo decoratedMember and Type soughtAttributeType must both be assigned non-null values.");
            }
            object result = null;
            // Inherited attributes are ignored, and with several matches only the first returned
            // is kept; with none the result stays null.
            IEnumerable<Attribute> attributes = (IEnumerable<Attribute>)decoratedMember.GetCustomAttributes(soughtAttributeType, false);
            if (attributes.Count() > 0) { result = attributes.First(); }
            return result;
        }
        private static T GetEnumInstanceAttribute<T>(Enum enumInstance) where T : Attribute
        {
            return (T)GetEnumInstanceAttribute(enumInstance, typeof(T));
        }
        private static T GetEnumDefinitionAttribute<T>(Enum enumInstance) where T : Attribute
        {
            if (enumInstance == null)
            {
                throw new ArgumentException("Parameter Enum enumInstance may not be null.");
            }
            // Returns null when the enum type carries no such attribute, which
            // VerifyEnumInfoSpecificationAttribute turns into InvalidOperationException.
            return enumInstance.GetType().GetTypeInfo().GetCustomAttribute<T>();
        }
    }
}
