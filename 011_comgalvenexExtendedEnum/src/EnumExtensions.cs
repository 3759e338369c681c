using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using com.galvenex.ExtendedEnum.Attributes;


namespace com.galvenex.ExtendedEnum
{
    /// <summary>
    /// Methods here read the EnumInfoSpecificationAttribute from the enum type and per-value
    /// attributes from each enum field.
    /// </summary>
    public static class EnumExtensions
    {
        #region Public Methods

        /// <summary>
        /// Extension method for acquiring info associated with a particular 
        /// enum.  
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static T Info<T>(this Enum enumInstance)
        {

            // A boxed enum can be null even though enum values themselves cannot.
            if ( enumInstance == null )
            {
                throw new System.ArgumentException("Parameter Enum enumInstance may not be null");
            }

            // the specification attribute should be available related to the type (not an instance)
            //  since this attribute describes static metadata for the enum

            EnumInfoSpecificationAttribute enumDefinitionAttribute =
                GetEnumDefinitionAttribute<EnumInfoSpecificationAttribute>(enumInstance);

            VerifyEnumInfoSpecificationAttribute(enumDefinitionAttribute);

            // dependent on the info mode specification, there are two distinct processes that retrieve the info for the target enum
            // first is by looking at an attribute associated with the enum value via 'Static' meta data sources, 
            // the second is by dynamically retrieving the data by walking the type API via 'Dynamic'
            // this switch case inspects the enum def attribute to determine which
            // approach should be taken
            object responseInfo = null;
            switch (enumDefinitionAttribute.InfoMode)
            {
                case  com.galvenex.ExtendedEnum.Attributes.InfoModeOptions.Static:
                    // Static mode returns the attribute instance of MetadataAttributeType itself, so
                    // T must be a type that attribute converts to; a value without it yields null.
                    responseInfo = GetEnumInstanceAttribute(enumInstance, enumDefinitionAttribute.MetadataAttributeType);
                    break;
                case com.galvenex.ExtendedEnum.Attributes.InfoModeOptions.Dynamic:
                    // The dynamic cast lets the runtime convert the returned object to T, which a
                    // direct object-to-T cast would not do for user conversions.
                    return (dynamic)GetEnumDynamicInfo<T>(enumInstance);

             }

            // A null responseInfo cast to a value-type T throws NullReferenceException; for
            // reference types it returns null.
            return (T)responseInfo;
        }

        /// <summary>
        /// Static method to jump from int to the enum type wrapping the supplied value
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enumValue"></param>
        /// <returns></returns>
        public static T GetEnumInstance<T>(int enumValue)
        {
            // IsDefined rejects undefined numbers, for example 3 for an enum holding only 1 and 2,
            // which Enum.ToObject alone would accept.
            if (Enum.IsDefined(typeof(T), enumValue)){
                return (T)Enum.ToObject(typeof(T), enumValue);
            }else{
                throw new ArgumentException("The int value passed in to map to an enum value is not defined in the enum.");

            }  
        }

        /// <summary>
        /// Static method to wrap a string
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enumValue"></param>
        /// <returns></returns>
        public static T GetEnumInstance<T>(string enumValue)
        {
            
            // Enum.Parse throws on a null or unknown name and also accepts numeric strings, which
            // are not range-checked here.
            return (T)Enum.Parse(typeof(T), enumValue);
           
        }

        public static IEnumerable<T> FindEnumInstances<T, I, S>(
            Expression<Func<S>> field, S valueToMatch ) where I : class
        {

             if ( field == null)
             {
                throw new System.ArgumentException(
                     "A lamba expression must be specified to indicate which fields of the associated info object should be checked for the search value");
             }

            var enumInstances = new List<T>();
            // Only the property name is taken from the expression; it is then looked up by name on
            // each info object's runtime type.
            String SelectField = com.galvenex.ExtendedEnum.ReflectionUtil.GetProperty(field).Name;  // get refererence to the target field 

            //iterate through all enums 
            foreach (Enum instance in Enum.GetValues(typeof(T)))
            {
                // for each one... get the info related to it
                I instanceInfo = instance.Info<I>();

                // ensure something is there
                if (instanceInfo != null)
                {
                    // acquire PropertyInfo for the supplied field that we should be interogating for the target value
                    PropertyInfo pi = instanceInfo.GetType().GetProperty(SelectField );

                    // confirm it worked...
                    if (pi != null)
                    {
                        // ok, grab value associated with the target field 
                        var fieldValue =(S)pi.GetValue(instanceInfo, null);  

                        // if there is a value there...
                        if (fieldValue != null  )
                        {
                            // cool!  time to check it out to see if it matches what we are looking
                            // for
                            if (fieldValue.Equals(valueToMatch))
                            {
                                // its a match... add this enum instance to 
                                // our collection of matches
                                T enumInstance = (T)Enum.ToObject(typeof(T), instance);  
                                // Every enum value whose info matches is added, so several values,
                                // or none, may be returned.
                                enumInstances.Add(enumInstance);
                            }
                        }
                    }
                }
            }

            return enumInstances;
           
        }

        public static List<KeyValuePair<T, String>> ExtractEnumList<T, I, S>(Expression<Func<S>> nameField) where I : class
        {
            var responseEnumList = new List<KeyValuePair<T, String>>();
            // As in FindEnumInstances, only the name of the selected property is used.
            String selectField = ReflectionUtil.GetProperty(nameField).Name;  // get refererence to the target field 

            //iterate through all enums 
            foreach (Enum instance in Enum.GetValues(typeof (T)))
            {
                // for each one... get the info related to it
                I instanceInfo = instance.Info<I>();

                // ensure something is there
                if (instanceInfo != null)
                {
                    // acquire PropertyInfo for the supplied field that we should be interogating for the target value
                    PropertyInfo pi = instanceInfo.GetType().GetProperty(selectField);

                    // confirm it worked...
                    if (pi != null)
                    {
                        // ok, grab value associated with the target field 
                        var name = (S)pi.GetValue(instanceInfo, null);

                        // A null property value throws here on ToString, unlike FindEnumInstances,
                        // which skips null values.
                        responseEnumList.Add(new KeyValuePair<T, string>((T)Enum.ToObject(typeof(T), instance), name.ToString()));  
                       
                    }
                }
            }

            // Values without info or without the named property are left out, so the list can be
            // shorter than the enum.
            return responseEnumList;

        }

        #endregion

        #region Private / Helper utility methods
        /// <summary>
        /// Private helper method to verify / bounds check the passed in EnumInfoSpecificationAttribute
        /// </summary>
        /// <param name="enumInfoSpecificationAttribute"></param>
        private static void VerifyEnumInfoSpecificationAttribute(EnumInfoSpecificationAttribute enumInfoSpecificationAttribute)
        {
            if (enumInfoSpecificationAttribute == null )
            {
                throw new System.InvalidOperationException(
                    "'Info' extension method cannot be invoked on an enum unless that enum has been attributed with EnumInfoSpecificationAttribute");
            }

            // valiate content within the spec attribute
            if( enumInfoSpecificationAttribute.MetadataAttributeType == null ||
                enumInfoSpecificationAttribute.OutputType == null )
            {
                throw new System.ArgumentException("EnumInfoSpecificationAttribute must have non-null values provided for the MetadataAttributeType and OutputType properties");
            }

            // v2... bounds check the intended mode...
            if ( !Enum.IsDefined(typeof(InfoModeOptions), enumInfoSpecificationAttribute.InfoMode) ) {
                throw new System.ArgumentException("Unknown InfoMode specified for the EnumInfoSpecificationAttribute."); 
            }

            
        }



        /// <summary>
        /// Private helper method to acquire meta data when the meta data needs to be extracted on runtime.
        /// 
        /// 
        /// </summary>
        /// <param name="enumInstance"></param>
        /// <returns></returns>
        private static Object GetEnumDynamicInfo<T>(Enum enumInstance)
        {
            if (enumInstance== null )
            {
                throw new System.ArgumentException("Parameter Enum enumInstance may not be null");
            }

            // the specification attribute should be available related to the type (not an instance)
            //  since this attribute describes static metadata for the enum
            EnumInfoSpecificationAttribute enumDefinitionAttribute =
                GetEnumDefinitionAttribute<EnumInfoSpecificationAttribute>(enumInstance);

            // Repeats the check done in Info so this helper stays correct if called on its own.
            VerifyEnumInfoSpecificationAttribute(enumDefinitionAttribute);

            // ask for the dynamic info attribute
            EnumDynamicInfoAttribute dynamicAttribute =
                GetEnumInstanceAttribute<EnumDynamicInfoAttribute>(enumInstance);

            // verify no null
            if (dynamicAttribute == null)
            {
                throw new System.InvalidOperationException(
                    "The enum instance must be attributed with the EnumDynamicInfo attribute when the enum definition has an EnumInfoSpecification attribute that specifies InfoModeOptions.Dynamic as the metadata source");
            }

            // ok, this is where the magic occurs
            //  we're going to assume that the attribute has a JSON representation of 
            //  an enum instance (it ight be a ComplexType, primitive, etc, but lets rock and roll 
            //  with it) and we're going to deserialize that up providing the appropriate
            //  target output type as provided in the spec attribute
            var metadata = Newtonsoft.Json.JsonConvert.
                                DeserializeObject(dynamicAttribute.Info, enumDefinitionAttribute.OutputType);

            // Throws InvalidCastException if OutputType cannot be cast to T; a JSON literal null
            // gives null here.
            return (T) metadata;
        }




        /// <summary>
        /// Helper method to encapsulate retreiving a single attribute of a type described by the 
        /// soughtAttributeType associated with a passed in member (ie retrieves field attributes)
        /// 
        /// The return value is an object that should be cast to the soughtAttributeType
        /// </summary>
        /// <param name="decoratedMember"></param>
        /// <param name="soughtAttributeType"></param>
        /// <returns></returns>
        private static Object GetSingleMemberAttribute(MemberInfo decoratedMember, Type soughtAttributeType)
        {
            if (decoratedMember == null || soughtAttributeType == null)
            {
                throw new System.ArgumentException("Parameters MemberInfo decoratedMember and Type soughtAttributeType must both be assigned non-null values.");
            }

            object attributeInstance = null;

            // Inherited attributes are not searched; with several matches only the first returned
            // is used.
            object[] attributes = decoratedMember.GetCustomAttributes(soughtAttributeType, false);
            if (attributes.Count() > 0)
            {
                attributeInstance = attributes[0];
            }

            return attributeInstance;
        }

        /// <summary>
        /// Helper method to get an attribute of a specified type to a passed in enum.  
        /// 
        /// The passed in type must implement the attribute class.   The 
        /// return value is an Object that should be safely cast to the desired attribute type.
        /// </summary>
        /// <param name="enumInstance"></param>
        /// <param name="soughtAttributeType"></param>
        /// <returns></returns>
        private static Object GetEnumInstanceAttribute(Enum enumInstance, Type soughtAttributeType)
        {
            if (enumInstance == null || soughtAttributeType == null)
            {
                throw new System.ArgumentException("Parameters Enum enumInstance and Type soughtAttributeType must both be assigned non-null values.");
            }

            // get the 'member' of the reflected upon Enum instance
            FieldInfo fieldInfo = enumInstance.GetType().GetField(enumInstance.ToString());

            return GetSingleMemberAttribute(fieldInfo, soughtAttributeType);

        }

       

        /// <summary>
        /// Generic helper method to ask an enum to get a Attribute associated with it.  
        /// 
        /// Type parameter should be a type implementing System.Attribute.
        /// 
        /// 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enumInstance"></param>
        /// <returns></returns>
        private static T GetEnumInstanceAttribute<T>(Enum enumInstance) where T:System.Attribute
        {
            return (T)GetEnumInstanceAttribute(enumInstance, typeof(T)); 
        }

        /// <summary>
        /// 
        /// Helper method to get an attribute associated with the defining instance of an enum
        /// 
        /// Type parameter should be a type implementing System.Attribute.
        /// 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enumInstance"></param>
        /// <returns></returns>

        private static T GetEnumDefinitionAttribute<T>(Enum enumInstance) where T : System.Attribute
        {
            if (enumInstance == null )
            {
                throw new System.ArgumentException("Parameter Enum enumInstance may not be null.");
            }

            // for a class-level (definitional) attribute... use the overloaded method to ask for a static
            // member info of the definition (not a particular instance within the definition)
            return (T) GetSingleMemberAttribute(enumInstance.GetType(), typeof(T));
        }


        #endregion
    }
}
