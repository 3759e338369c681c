using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using com.galvenex.EnumMetadata.Core;
using com.galvenex.EnumMetadata.Core.Attributes;
using com.galvenex.EnumMetadata.Samples;
using Windows.UI.Xaml.Controls;

namespace com.galvenex.EnumMetadata.Demo {
    /// <summary>
    /// Runs every demonstration scenario in a fixed order and collects each outcome as text. Every
    /// scenario appends to one shared builder, so the label always shows every scenario run so far,
    /// not just the latest one.
    /// </summary>
    public class EnumMetadataDemo
    {
        private TextBlock textBlock;

        private StringBuilder stringBuilder = null;

        /// <summary>
        /// The label must not be null, because every scenario method assigns its Text. A null label
        /// fails at the first scenario with a NullReferenceException.
        /// </summary>
        public EnumMetadataDemo(TextBlock textBlock) {
            this.textBlock = textBlock;
            stringBuilder = new StringBuilder();
        }
        /// <summary>
        /// Failure scenarios catch only the one exception type they expect. Any other exception
        /// escapes RunAll, so the remaining scenarios are skipped and the label keeps the text from
        /// the last scenario that finished.
        /// </summary>
        public void RunAll() {
            // IMPORTANT: For full, working examples of how to use the API, see EnumMetadataDemo.cs and the unit tests in EnumMetadata.Test\EnumMetadataTests.cs.
            stringBuilder.AppendLine("For full examples of how to use the EnumMetadataHelper API, see EnumMetadataDemo.cs and EnumMetadata.Test\\EnumMetadataTests.cs");
            // This blank line separates the header from the first scenario block. Each scenario
            // also ends with a blank line, so the blocks stay visually apart.
            stringBuilder.AppendLine();

            Info_Enum_Generic_Success();
            Info_Enum_StronglyTypedHelper_Success();
            InfoType_DynamicEnum_Generic_Success();
            InfoType_DynamicEnum_Generic_ChildArray_Success();
            InfoType_DynamicEnum_Generic_ChildObject_Success();
            Info_DynamicEnum_StronglyTypedHelper_Success();

            // From here on, each call is expected to throw. Each method catches its expected
            // exception and records it, so the demo goes on to the next scenario.
            Info_EnumInfoSpecificationMissing_Failure();
            Info_MissingMetadataAttributeTypeProperty_Failure();
            Info_MissingOutputTypeProperty_Failure();
            Info_NullEnumInstance_Failure();
            Info_InvalidInfoMode_Failure();
            Info_MissingDynamicInfoAttribute_Failure();

            // These lax variants run on inputs that fail the strict calls, such as a null receiver
            // or an undefined value. Each one then reads a member straight off the returned
            // object, so a null return would end the run with a NullReferenceException.
            InfoLax_NullEnumInstance_Success();
            InfoLax__BadEnumValue_Success();
            InfoLaxLax_Dynamic_BadEnumValue_Success();

            GetEnumInstanceAttribute__FullInputs_Success();
            GetEnumInstanceAttribute__FilledNullable_Success();
            GetEnumInstanceAttribute_Dynamic_FullInputs_Success();
            GetEnumInstanceAttribute_Dynamic_FilledNullable_Success();
            GetEnumInstanceAttribute__EmptyNullable_Failure();
            GetEnumInstanceAttribute__NoSoughtType_Failure();
            GetEnumInstanceAttribute_Dynamic_EmptyNullable_Failure();
            GetEnumInstanceAttribute_Dynamic_NoSoughtType_Failure();

            GetEnumInstanceAttributeLax__EmptyNullable_Success();
            GetEnumInstanceAttributeLax__BadEnumValue_Success();
            GetEnumInstanceAttributeLax_Dynamic_EmptyNullable_Success();
            GetEnumInstanceAttributeLax_Dynamic_BadEnumValue_Success();

            GetEnumInstance_Int_Success();
            GetEnumInstance_String_Success();
            GetEnumInstance_BadInt_Failure();
            GetEnumInstance_BadString_Failure();

            FindEnumInstances_DynamicEnum_SingleMatch_Success();
            FindEnumInstances_DynamicEnum_MultipleMatch_Success();
            FindEnumInstances_DynamicEnum_NoMatch_GetBackEmptyEnumerable_Success();
            FindEnumInstances_Enum_SingleMatch_Success();
            FindEnumInstances_Enum_MultipleMatch_Success();
            FindEnumInstances_Enum_NoMatch_GetBackEmptyEnumerable_Success();

            ExtractEnumList_Enum_Success();
            ExtractEnumList_Enum_FromMatchList_Success();
            ExtractEnumList_DynamicEnum_Success();
            ExtractEnumList_DynamicEnum_FromMatchList_Success();
        }

        public void Info_Enum_Generic_Success()
        {

            /*----------Non-dynamic enum examples---------*/

            stringBuilder.AppendLine("**** Info method; generic parameter;  enum  ****");
            // The usage text is written out by hand and is not taken from the call below. Keep it
            // in step when the call changes.
            stringBuilder.AppendLine("usage: var result = CbiType.GA.Info<ICodeTableInfo>().Description;");

            var description = CbiType.GA.Info<ICodeTableInfo>().Description;
            stringBuilder.AppendLine("Result = " + description);

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }
        public void Info_Enum_StronglyTypedHelper_Success()
        {
            stringBuilder.AppendLine("**** Info method; strongly typed helper;  enum ****");
            stringBuilder.AppendLine("usage: var result = HelpTopic.ConstructionView.Info().Id;");

            var result = HelpTopic.ConstructionView.Info().Id;
            stringBuilder.AppendLine("Result = " + result);

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void InfoType_DynamicEnum_Generic_Success()
        {
            /*----------dynamic enum examples---------*/

            stringBuilder.AppendLine("**** Info method; generic parameter; dynamic enum ****");
            stringBuilder.AppendLine("usage: var result = TrafficLightColor.Yellow.Info<ITrafficLightColorInfo>().Wavelength;");

            var result = TrafficLightColor.Yellow.Info<ITrafficLightColorInfo>().Wavelength;
            stringBuilder.AppendLine("Result = " + result);

            stringBuilder.AppendLine();
            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void InfoType_DynamicEnum_Generic_ChildArray_Success()
        {
            stringBuilder.AppendLine("**** Info method; generic parameter; dynamic enum; child array access ****");
            stringBuilder.AppendLine("usage: var result = TrafficLightColor.Yellow.Info<ITrafficLightColorInfo>().NTSBRegulations[1];");

            // Index 1 is the second regulation, so the array needs at least two entries. With
            // fewer, an IndexOutOfRangeException escapes and stops RunAll.
            var result = TrafficLightColor.Yellow.Info<ITrafficLightColorInfo>().NTSBRegulations[1];
            stringBuilder.AppendLine("Result = " + result);

            stringBuilder.AppendLine();
            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void InfoType_DynamicEnum_Generic_ChildObject_Success()
        {
            /*----------dynamic enum with complex property examples---------*/

            stringBuilder.AppendLine("**** Info method; generic parameter; dynamic enum; child object access ****");
            stringBuilder.AppendLine("usage: var result = TrafficLightColor.Green.Info<ITrafficLightColorInfo>().Example.Id;");

            // Example is dereferenced without a check, so this relies on Green's metadata filling
            // in the child object.
            var result = TrafficLightColor.Green.Info<ITrafficLightColorInfo>().Example.Id;
            stringBuilder.AppendLine("Result = " + result);

            stringBuilder.AppendLine();
            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void Info_DynamicEnum_StronglyTypedHelper_Success()
        {
            stringBuilder.AppendLine("**** Info method; strongly typed helper; dynamic enum ****");
            stringBuilder.AppendLine("usage: var result = ClientStatus.Active.Info().Description;");

            var result = ClientStatus.Active.Info().Description;
            stringBuilder.AppendLine("Result = " + result);

            stringBuilder.AppendLine();
            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void Info_EnumInfoSpecificationMissing_Failure()
        {
            /*----------Failure examples---------*/

            stringBuilder.AppendLine("**** Info method; EnumInfoSpecification Missing; throws ****");

            // result is assigned on both paths, in the try after a successful call and in the
            // catch, so it is definitely assigned before each use.
            string result;
            try
            {
                // The usage line is appended before the call that may throw, so it appears in the
                // output even when the call fails.
                stringBuilder.AppendLine("usage: result = MissingEnumInfoSpecification.Value1.Info<IClientStatusInfo>().Code;");

                result = MissingEnumInfoSpecification.Value1.Info<IClientStatusInfo>().Code;
                stringBuilder.AppendLine("Result = " + result);
            }
            catch (InvalidOperationException)
            {
                result = "InvalidOperationException thrown";
                stringBuilder.AppendLine("Result = " + result);
            }

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void Info_MissingMetadataAttributeTypeProperty_Failure()
        {
            // since the MetadataAttributeTypeProperty specified in MissingMetadatAttributeTypeProperty.cs does not exist, an error will be thrown

            stringBuilder.AppendLine("**** Info method; MetadataAttributeTypeProperty Missing; throws ****");

            string result;
            try
            {
                stringBuilder.AppendLine("usage: result = MissingMetadatAttributeTypeProperty.Value1.Info<IClientStatusInfo>().Code;");

                result = MissingMetadatAttributeTypeProperty.Value1.Info<IClientStatusInfo>().Code;
                stringBuilder.AppendLine("Result = " + result);
            }
            catch (ArgumentException)
            {
                result = "ArgumentException thrown";
                stringBuilder.AppendLine("Result = " + result);
            }

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void Info_MissingOutputTypeProperty_Failure()
        {
            // since the MetadataOutputTypeProperty specified in MissingOutputTypeProperty.cs does not exist, an error will be thrown

            stringBuilder.AppendLine("**** Info method; MetadataOutputTypeProperty Missing; throws ****");

            string result;
            try
            {
                stringBuilder.AppendLine("usage: result = MissingOutputTypeProperty.Value1.Info<IClientStatusInfo>().Code;");

                result = MissingOutputTypeProperty.Value1.Info<IClientStatusInfo>().Code;
                stringBuilder.AppendLine("Result = " + result);
            }
            catch (ArgumentException)
            {
                result = "ArgumentException thrown";
                stringBuilder.AppendLine("Result = " + result);
            }

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void Info_NullEnumInstance_Failure()
        {
            stringBuilder.AppendLine("**** Info method; Null enum instance; throws ****");

            // The variable is typed as Enum so the extension method can be called on a null
            // receiver. An extension call on null compiles and runs, and the null reaches the
            // method as its first argument.
            Enum e = null;

            string result;
            try
            {

                stringBuilder.AppendLine("usage: result = e.Info<IClientStatusInfo>().Description;");
                result = e.Info<IClientStatusInfo>().Description;
                stringBuilder.AppendLine("Result = " + result);
            }
            catch (ArgumentException)
            {
                result = "ArgumentException thrown";
                stringBuilder.AppendLine("Result = " + result);
            }

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void Info_InvalidInfoMode_Failure()
        {
            stringBuilder.AppendLine("**** Info method; Invalid InfoMode; throws ****");

            string result;
            try
            {

                stringBuilder.AppendLine("usage: result = InvalidInfoMode.Value1.Info<IClientStatusInfo>().Code;");
                result = InvalidInfoMode.Value1.Info<IClientStatusInfo>().Code;
                stringBuilder.AppendLine("Result = " + result);
            }
            catch (ArgumentException)
            {
                result = "ArgumentException thrown";
                stringBuilder.AppendLine("Result = " + result);
            }

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void Info_MissingDynamicInfoAttribute_Failure()
        {
            // since the InfoMode in pecified in MissingDynamicInfo.cs is missing a required Info attribute, an error will be thrown

            stringBuilder.AppendLine("**** Info method; DynamicInfoAttribute Missing; throws ****");

            string result;
            try
            {
                stringBuilder.AppendLine("usage: result = MissingDynamicInfo.Value1.Info<IClientStatusInfo>().Code;");
                result = MissingDynamicInfo.Value1.Info<IClientStatusInfo>().Code;
                stringBuilder.AppendLine("Result = " + result);
            }
            catch (InvalidOperationException)
            {
                result = "InvalidOperationException thrown";
                stringBuilder.AppendLine("Result = " + result);
            }

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        //InfoLax examples

        public void InfoLax_NullEnumInstance_Success()
        {
            /*----------non -dynamic enum examples---------*/

            stringBuilder.AppendLine("**** InfoLax method; null enum;  enum  ****");
            stringBuilder.AppendLine("usage: var clientStatusInfo = e.InfoLax<ClientStatusInfo>();");

            Enum e = null;
            // The null receiver goes through the lax path. Reading Id on the next line assumes
            // InfoLax returns an object rather than null.
            var clientStatusInfo = e.InfoLax<ClientStatusInfo>();
            var result = clientStatusInfo.Id;

            stringBuilder.AppendLine("Result = " + result);

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void InfoLax__BadEnumValue_Success()
        {
            /*----------non-dynamic enum examples---------*/

            stringBuilder.AppendLine("**** InfoLax method; bad enum value;  enum  ****");
            stringBuilder.AppendLine("usage: see code");

            //bad Cbi enum
            CbiType cbiType = EnumMetadataHelper.GetEnumInstance<CbiType>(999);

            //get some Cbi info
            var cbiInfo = cbiType.InfoLax<CodeTableInfoAttribute>();
            // MappedId is read from whatever the lax call returned for the undefined value, so the
            // printed result is that object's value rather than an exception.
            var result = cbiInfo.MappedId;

            stringBuilder.AppendLine("Result = " + result);

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void InfoLaxLax_Dynamic_BadEnumValue_Success()
        {
            /*----------dynamic enum examples---------*/

            stringBuilder.AppendLine("**** InfoLax method; bad enum value; dynamic enum  ****");
            stringBuilder.AppendLine("usage: see code");

            //bad ClientStauts enum
            ClientStatus clientStatus = EnumMetadataHelper.GetEnumInstance<ClientStatus>(999);

            //get some ClientStatus info
            var clientStatusInfo = clientStatus.InfoLax<ClientStatusInfo>();
            var result = clientStatusInfo.Id;

            stringBuilder.AppendLine("Result = " + result);

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        //GetEnumInstanceAttribute examples

        public void GetEnumInstanceAttribute__FullInputs_Success()
        {
            /*----------non dynamic enum examples---------*/

            stringBuilder.AppendLine("**** GetEnumInstanceAttribute method; valid enum provided  ****");
            stringBuilder.AppendLine("usage: see code");

            CbiType cbiType = CbiType.UBI;
            // The attribute type is passed as a Type, so the return value is cast. A cast to the
            // wrong interface would throw InvalidCastException, and that is not caught here.
            var codeTableInfo = (ICodeTableInfo)cbiType.GetEnumInstanceAttribute(typeof(CodeTableInfoAttribute));
            var result = codeTableInfo.MappedId;

            stringBuilder.AppendLine("Result = " + result);

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstanceAttribute__FilledNullable_Success()
        {
            /*----------non dynamic nullable enum examples---------*/
            stringBuilder.AppendLine("**** GetEnumInstanceAttribute method; valid enum provided in nullable property  ****");
            stringBuilder.AppendLine("usage: see code");

            ClassWithNullableEnumProperty classWithNullableEnumProperty = new ClassWithNullableEnumProperty { Cbi = CbiType.UBI };
            // Cbi is a Nullable<CbiType> holding a value. This exercises the nullable receiver
            // path as opposed to the plain enum above.
            var codeTableInfo = (ICodeTableInfo)classWithNullableEnumProperty.Cbi.GetEnumInstanceAttribute(typeof(CodeTableInfoAttribute));
            var result = codeTableInfo.MappedId;

            stringBuilder.AppendLine("Result = " + result);

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstanceAttribute__EmptyNullable_Failure()
        {
            // since the CbiType value provided is null, an error will be thrown

            stringBuilder.AppendLine("**** GetEnumInstanceAttribute method; Null enum provided in nullable property; throws ****");
            stringBuilder.AppendLine("usage: see code");

            // Cbi is left null on purpose, so the nullable receiver has no value when the call
            // below runs.
            ClassWithNullableEnumProperty classWithNullableEnumProperty = new ClassWithNullableEnumProperty { Cbi = null };

            // result starts empty. If the call does not throw, the line prints "Result = " with
            // nothing after it, because the attribute is never read into result.
            string result = string.Empty;
            try
            {
                var codeTableInfo = (ICodeTableInfo)classWithNullableEnumProperty.Cbi.GetEnumInstanceAttribute(typeof(CodeTableInfoAttribute));
                stringBuilder.AppendLine("Result = " + result);
            }
            catch (ArgumentException)
            {
                result = "ArgumentException thrown";
                stringBuilder.AppendLine("Result = " + result);
            }

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstanceAttribute__NoSoughtType_Failure()
        {
            // since no sought output type was provided, an error will be thrown

            stringBuilder.AppendLine("**** GetEnumInstanceAttribute method; no output type provided; throws ****");
            stringBuilder.AppendLine("usage: see code");

            ClassWithNullableEnumProperty classWithNullableEnumProperty = new ClassWithNullableEnumProperty { Cbi = CbiType.UBI };

            string result = string.Empty;
            try
            {
                // A null Type is passed for the sought attribute while the receiver holds a valid
                // value, so the only bad input is the missing type.
                var codeTableInfo = (ICodeTableInfo)classWithNullableEnumProperty.Cbi.GetEnumInstanceAttribute(null);
                stringBuilder.AppendLine("Result = " + result);
            }
            catch (ArgumentException)
            {
                result = "ArgumentException thrown";
                stringBuilder.AppendLine("Result = " + result);
            }

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstanceAttribute_Dynamic_FullInputs_Success()
        {
            /*----------dynamic enum examples---------*/

            stringBuilder.AppendLine("**** GetEnumInstanceAttribute method; dynamic; valid inputs provided  ****");
            stringBuilder.AppendLine("usage: see code");

            ClientStatus clientStatus = ClientStatus.Active;
            // Here the attribute type asked for is EnumDynamicInfoAttribute itself. The cast
            // therefore targets the concrete attribute class rather than a metadata interface.
            var enumDynamicInfoAttribute = (EnumDynamicInfoAttribute)clientStatus.GetEnumInstanceAttribute(typeof(EnumDynamicInfoAttribute));
            var result = enumDynamicInfoAttribute.Info;

            stringBuilder.AppendLine("Result = " + result);

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstanceAttribute_Dynamic_FilledNullable_Success()
        {
            /*----------dynamic nullable enum example---------*/

            stringBuilder.AppendLine("**** GetEnumInstanceAttribute method; dynamic; filled nullable enum prop provided  ****");
            stringBuilder.AppendLine("usage: see code");

            var classWithNullableEnumProperty = new ClassWithNullableEnumProperty { ClientStatus = ClientStatus.Active };
            var enumDynamicInfoAttribute = (EnumDynamicInfoAttribute)classWithNullableEnumProperty.ClientStatus.GetEnumInstanceAttribute(typeof(EnumDynamicInfoAttribute));
            var result = enumDynamicInfoAttribute.Info;

            stringBuilder.AppendLine("Result = " + result);

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstanceAttribute_Dynamic_EmptyNullable_Failure()
        {
            // since the ClientStatus value provided is null, an error will be thrown

            stringBuilder.AppendLine("**** GetEnumInstanceAttribute method; dynamic; Null enum provided in nullable property; throws ****");
            stringBuilder.AppendLine("usage: see code");

            // ClientStatus is left null, mirroring the non-dynamic empty-nullable case for the
            // dynamic enum.
            var classWithNullableEnumProperty = new ClassWithNullableEnumProperty { ClientStatus = null };

            // As in the non-dynamic case, result stays empty if the call unexpectedly succeeds.
            string result = string.Empty;
            try
            {
                var enumDynamicInfoAttribute = (EnumDynamicInfoAttribute)classWithNullableEnumProperty.ClientStatus.GetEnumInstanceAttribute(typeof(EnumDynamicInfoAttribute));
                stringBuilder.AppendLine("Result = " + result);
            }
            catch (ArgumentException)
            {
                result = "ArgumentException thrown";
                stringBuilder.AppendLine("Result = " + result);
            }

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstanceAttribute_Dynamic_NoSoughtType_Failure()
        {
            // since no sought output type was provided, an error will be thrown

            stringBuilder.AppendLine("**** GetEnumInstanceAttribute method; dynamic; no output type provided; throws ****");
            stringBuilder.AppendLine("usage: see code");

            var classWithNullableEnumProperty = new ClassWithNullableEnumProperty { ClientStatus = ClientStatus.Active };

            string result = string.Empty;
            try
            {
                var enumDynamicInfoAttribute = (EnumDynamicInfoAttribute)classWithNullableEnumProperty.ClientStatus.GetEnumInstanceAttribute(null);
                stringBuilder.AppendLine("Result = " + result);
            }
            catch (ArgumentException)
            {
                result = "ArgumentException thrown";
                stringBuilder.AppendLine("Result = " + result);
            }

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        //GetEnumInstanceAttributeLax examples

        public void GetEnumInstanceAttributeLax__EmptyNullable_Success()
        {
            /*----------non dynamic enum examples---------*/

            stringBuilder.AppendLine("**** GetEnumInstanceAttributeLax method; empty nullable enum prop provided  ****");
            stringBuilder.AppendLine("usage: see code");

            ClassWithNullableEnumProperty classWithNullableEnumProperty = new ClassWithNullableEnumProperty { Cbi = null };
            // The lax call on an empty nullable is expected to return an object. The cast and the
            // MappedId read assume it is not null.
            var codeTableInfo = (ICodeTableInfo)classWithNullableEnumProperty.Cbi.GetEnumInstanceAttributeLax(typeof(CodeTableInfoAttribute));
            var result = codeTableInfo.MappedId;

            stringBuilder.AppendLine("Result = " + result);

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstanceAttributeLax__BadEnumValue_Success()
        {
            /*----------non dynamic enum examples---------*/

            stringBuilder.AppendLine("**** GetEnumInstanceAttribute method; invalid enum provided  ****");
            stringBuilder.AppendLine("usage: see code");

            // The undefined value is wrapped in the nullable property, so the lax call sees a
            // value that is present but undefined, unlike the empty case above.
            CbiType cbiType = EnumMetadataHelper.GetEnumInstance<CbiType>(999);
            ClassWithNullableEnumProperty classWithNullableEnumProperty = new ClassWithNullableEnumProperty { Cbi = cbiType };
            var codeTableInfo = (ICodeTableInfo)classWithNullableEnumProperty.Cbi.GetEnumInstanceAttributeLax(typeof(CodeTableInfoAttribute));
            var result = codeTableInfo.MappedId;

            stringBuilder.AppendLine("Result = " + result);

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstanceAttributeLax_Dynamic_EmptyNullable_Success()
        {
            /*----------dynamic examples---------*/

            stringBuilder.AppendLine("**** GetEnumInstanceAttribute method; dynamic;null enum provided  ****");
            stringBuilder.AppendLine("usage: see code");

            var classWithNullableEnumProperty = new ClassWithNullableEnumProperty { ClientStatus = null };
            // The cast and the Info read assume the lax call returns an EnumDynamicInfoAttribute
            // even though the receiver is null.
            var enumDynamicInfoAttribute = (EnumDynamicInfoAttribute)classWithNullableEnumProperty.ClientStatus.GetEnumInstanceAttributeLax(typeof(EnumDynamicInfoAttribute));
            var result = enumDynamicInfoAttribute.Info;

            stringBuilder.AppendLine("Result = " + result);

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstanceAttributeLax_Dynamic_BadEnumValue_Success()
        {
            stringBuilder.AppendLine("**** GetEnumInstanceAttribute method; dynamic;  invalid enum provided  ****");
            stringBuilder.AppendLine("usage: see code");

            var clientStatus = EnumMetadataHelper.GetEnumInstance<ClientStatus>(999);
            var classWithNullableEnumProperty = new ClassWithNullableEnumProperty { ClientStatus = clientStatus };
            var enumDynamicInfoAttribute = (EnumDynamicInfoAttribute)classWithNullableEnumProperty.ClientStatus.GetEnumInstanceAttributeLax(typeof(EnumDynamicInfoAttribute));
            var result = enumDynamicInfoAttribute.Info;

            stringBuilder.AppendLine("Result = " + result);

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        //GetEnumInstance examples

        public void GetEnumInstance_Int_Success()
        {
            stringBuilder.AppendLine("**** GetEnumInstance method; valid int provided  ****");
            stringBuilder.AppendLine("usage: var result = EnumMetadataHelper.GetEnumInstance<CbiType>(8);");

            //get a valid CbiType by int
            var result = EnumMetadataHelper.GetEnumInstance<CbiType>(8);

            stringBuilder.AppendLine("Result = " + result);
            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstance_String_Success()
        {
            stringBuilder.AppendLine("**** GetEnumInstance method; valid string provided  ****");
            stringBuilder.AppendLine("usage: var result = EnumMetadataHelper.GetEnumInstance<TrafficLightColor>(\"Green\");");

            //get a valid TrafficLightColor by string
            var result = EnumMetadataHelper.GetEnumInstance<TrafficLightColor>("Green");

            stringBuilder.AppendLine("Result = " + result);
            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstance_BadInt_Failure()
        {
            // since no enum exists for the value 1000, -1 is returned

            stringBuilder.AppendLine("**** GetEnumInstance method; invalid int provided; returns -1 ****");
            stringBuilder.AppendLine("usage: var result = EnumMetadataHelper.GetEnumInstance<CbiType>(1000);");

            //try to get an invalid CbiType instance by int
            var result = EnumMetadataHelper.GetEnumInstance<CbiType>(1000);

            //set text to show what happened during this run
            stringBuilder.AppendLine("Result = " + result);
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstance_BadString_Failure()
        {
            // since no enum exists for the value "BadInput", -1 is returned

            stringBuilder.AppendLine("**** GetEnumInstance method; invalid string provided; returns -1 ****");
            stringBuilder.AppendLine("usage: var result = EnumMetadataHelper.GetEnumInstance<TrafficLightColor>(\"BadInput\");");

            //try to get an invalid TrafficLightColor by string
            var result = EnumMetadataHelper.GetEnumInstance<TrafficLightColor>("BadInput");

            //set text to show what happened during this run
            stringBuilder.AppendLine("Result = " + result);
            stringBuilder.AppendLine();
            textBlock.Text = stringBuilder.ToString();
        }

        //FindEnumInstances examples

        public void FindEnumInstances_DynamicEnum_SingleMatch_Success()
        {
            /*----------dynamic enum examples---------*/

            stringBuilder.AppendLine("**** FindEnumInstances method; dynamic enum; single match  ****");
            stringBuilder.AppendLine("usage: var result = EnumMetadataHelper.FindEnumInstances<TrafficLightColor, ITrafficLightColorInfo, int>(() => (new TrafficLightColorInfo()).Wavelength, 650);");

            // The lambda names the property to compare, Wavelength, and the typed argument 650 is
            // the value that instances must match. The third type argument must equal that
            // property's type.
            var result = EnumMetadataHelper.FindEnumInstances<TrafficLightColor, ITrafficLightColorInfo, int>(() => (new TrafficLightColorInfo()).Wavelength, 650);
            // Count() and then First() may each enumerate the result. First() throws
            // InvalidOperationException when nothing matches, and that is not caught.
            stringBuilder.AppendLine("Matches = " + result.Count());
            stringBuilder.AppendLine("First Match = " + result.First());

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void FindEnumInstances_DynamicEnum_MultipleMatch_Success()
        {
            /*----------dynamic enum examples---------*/

            stringBuilder.AppendLine("**** FindEnumInstances method; dynamic enum, multiple matches  ****");
            stringBuilder.AppendLine("usage: var result = EnumMetadataHelper.FindEnumInstances<ClientStatus, IClientStatusInfo, bool>(() => (new ClientStatusInfo()).IsMapped, true);");

            // The bool type argument matches IsMapped, and true is the value compared against each
            // instance's metadata.
            var result = EnumMetadataHelper.FindEnumInstances<ClientStatus, IClientStatusInfo, bool>(() => (new ClientStatusInfo()).IsMapped, true);
            stringBuilder.AppendLine("Matches = " + result.Count());
            // ElementAt(1) needs at least two matches. With fewer, ArgumentOutOfRangeException
            // escapes and stops RunAll.
            stringBuilder.AppendLine("First Match = " + result.ElementAt(0));
            stringBuilder.AppendLine("Second Match = " + result.ElementAt(1));

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void FindEnumInstances_DynamicEnum_NoMatch_GetBackEmptyEnumerable_Success()
        {
            /*----------dynamic enum example---------*/

            stringBuilder.AppendLine("**** FindEnumInstances method; dynamic enum; no match  ****");
            stringBuilder.AppendLine("usage: var result = EnumMetadataHelper.FindEnumInstances<TrafficLightColor, ITrafficLightColorInfo, int>(() => (new TrafficLightColorInfo()).Wavelength, -99);");
            // -99 is chosen so that no instance matches. The expected outcome is an empty sequence
            // rather than null or an exception.
            var result = EnumMetadataHelper.FindEnumInstances<TrafficLightColor, ITrafficLightColorInfo, int>(() => (new TrafficLightColorInfo()).Wavelength, -99);
            // This checks that the result is a non-null sequence, so the Count() on the next line
            // cannot fail on null.
            stringBuilder.AppendLine("Result is enum = " + (result != null));
            stringBuilder.AppendLine("Matches = " + result.Count());

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void FindEnumInstances_Enum_SingleMatch_Success()
        {
            /*----------non dynamic enum examples---------*/

            stringBuilder.AppendLine("**** FindEnumInstances method;  enum; single match  ****");
            stringBuilder.AppendLine("usage: var result = EnumMetadataHelper.FindEnumInstances<CbiType, ICodeTableInfo, string>(() => (new CodeTableInfoAttribute()).MappedCode, \"NL\");");

            // A string property is compared here, so the third type argument is string and the
            // sought value is the literal "NL".
            var result = EnumMetadataHelper.FindEnumInstances<CbiType, ICodeTableInfo, string>(() => (new CodeTableInfoAttribute()).MappedCode, "NL");
            stringBuilder.AppendLine("Matches = " + result.Count());
            stringBuilder.AppendLine("First Match = " + result.First());

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void FindEnumInstances_Enum_MultipleMatch_Success()
        {
            /*----------non dynamic enum examples---------*/

            stringBuilder.AppendLine("**** FindEnumInstances method;  enum, multiple matches  ****");
            stringBuilder.AppendLine("usage: var result = EnumMetadataHelper.FindEnumInstances<HelpTopic, IHelpTopicInfo, bool>(() => (new HelpTopicInfoAttribute()).IsContentCrossCompany, true);");

            // At least two HelpTopic members must be marked as cross-company for the two ElementAt
            // reads below to succeed.
            var result = EnumMetadataHelper.FindEnumInstances<HelpTopic, IHelpTopicInfo, bool>(() => (new HelpTopicInfoAttribute()).IsContentCrossCompany, true);
            stringBuilder.AppendLine("Matches = " + result.Count());
            stringBuilder.AppendLine("First Match = " + result.ElementAt(0));
            stringBuilder.AppendLine("Second Match = " + result.ElementAt(1));

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void FindEnumInstances_Enum_NoMatch_GetBackEmptyEnumerable_Success()
        {
            /*----------non dynamic enum example---------*/

            stringBuilder.AppendLine("**** FindEnumInstances method;  enum; no match  ****");
            stringBuilder.AppendLine("usage: var result = EnumMetadataHelper.FindEnumInstances<HelpTopic, IHelpTopicInfo, string>(() => (new HelpTopicInfoAttribute()).SkinName, \"BadData\");");

            // A SkinName value that no topic uses gives an empty result. The two lines after it
            // rely on that result being non-null.
            var result = EnumMetadataHelper.FindEnumInstances<HelpTopic, IHelpTopicInfo, string>(() => (new HelpTopicInfoAttribute()).SkinName, "BadData");
            stringBuilder.AppendLine("Result is enum = " + (result != null));
            stringBuilder.AppendLine("Matches = " + result.Count());

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        //ExtractEnumList examples
        //IMPORTANT: The second two arguments of the method are optional. If no source collection is specified, it defaults to all values in the enum. Passed values are expected to have been filtered before being passed to the method, but can be ordered.

        public void ExtractEnumList_Enum_Success()
        {
            /*----------non dynamic enum examples---------*/

            stringBuilder.AppendLine("**** ExtractEnumList method;  enum, source is full enum  ****");
            stringBuilder.AppendLine("usage: see code");

            //get the full proper case Cbi list, where Key is the enum instance and Value is the sought output value
            List<KeyValuePair<CbiType, string>> cbiList = EnumMetadataHelper.ExtractEnumList<CbiType, ICodeTableInfo, string>(() => (new CodeTableInfoAttribute()).Description);
            // Single() throws if UBI is missing from the list or appears more than once. Each enum
            // member is therefore expected to appear exactly once.
            var result = cbiList.Where(kvp => kvp.Key == CbiType.UBI).Single().Value;

            stringBuilder.AppendLine("Result = " + result);
            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void ExtractEnumList_Enum_FromMatchList_Success()
        {
            /*----------non dynamic enum examples---------*/

            stringBuilder.AppendLine("**** ExtractEnumList method;  enum, source is filtered list   ****");
            stringBuilder.AppendLine("usage: see code");

            // This selects the topics whose IsContentCrossCompany is false. The result becomes the
            // source collection for the extraction below, so only those topics end up in the list.
            var filterList = EnumMetadataHelper.FindEnumInstances<HelpTopic, IHelpTopicInfo, bool>(() => (new HelpTopicInfoAttribute()).IsContentCrossCompany, false);

            //get the Id list with proper case Id as the value, but only for those instances that match what was passed for IsContentCrossCompany.
            List<KeyValuePair<HelpTopic, string>> inputFilteredList = EnumMetadataHelper.ExtractEnumList<HelpTopic, IHelpTopicInfo, string>(() => (new HelpTopicInfoAttribute()).Id, filterList);

            // EngineeringView must be among the filtered topics. Otherwise Single() throws
            // InvalidOperationException.
            var result = inputFilteredList.Where(kvp => kvp.Key == HelpTopic.EngineeringView).Single().Value;

            stringBuilder.AppendLine("Matches = " + inputFilteredList.Count);
            // The list is read by position and needs at least two entries. Its order follows the
            // source collection that was passed in.
            stringBuilder.AppendLine("First Match = " + inputFilteredList.ElementAt(0).Key);
            stringBuilder.AppendLine("Second Match = " + inputFilteredList.ElementAt(1).Key);
            stringBuilder.AppendLine("Display Value of First Match = " + result);

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void ExtractEnumList_DynamicEnum_Success()
        {
            /*----------dynamic enum examples---------*/

            stringBuilder.AppendLine("**** ExtractEnumList method; dynamic enum  ****");
            stringBuilder.AppendLine("usage: see code");

            //get the full proper case TrafficLightColor, where Key is the enum instance and Value is the backing type requested
            List<KeyValuePair<TrafficLightColor, string>> colorList = EnumMetadataHelper.ExtractEnumList<TrafficLightColor, ITrafficLightColorInfo, string>(() => (new TrafficLightColorInfo()).IntendedAction);
            // The value is taken from IntendedAction, which is typed string, so the list is
            // List<KeyValuePair<TrafficLightColor, string>>.
            var result = colorList.Where(kvp => kvp.Key == TrafficLightColor.Green).Single().Value;

            stringBuilder.AppendLine("Result = " + result);
            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        public void ExtractEnumList_DynamicEnum_FromMatchList_Success()
        {
            /*----------dynamic enum examples---------*/

            stringBuilder.AppendLine("**** ExtractEnumList method; dynamic enum, source is filtered list   ****");
            stringBuilder.AppendLine("usage: see code");

            // This filters on IsColorBlind equal to true before extraction, so the list holds only
            // those colours.
            var filterList = EnumMetadataHelper.FindEnumInstances<TrafficLightColor, ITrafficLightColorInfo, bool>(() => (new TrafficLightColorInfo()).IsColorBlind, true);

            //get proper case TrafficLightColor as List<KeyValuePair<TrafficLightColor, string>>, where Key is the enum instance and Value is the backing type requested, but only for those instances that match what was passed for IsColorBlind.
            List<KeyValuePair<TrafficLightColor, string>> inputFilteredList = EnumMetadataHelper.ExtractEnumList<TrafficLightColor, ITrafficLightColorInfo, string>(() => (new TrafficLightColorInfo()).IntendedAction, filterList);

            // Green must pass the IsColorBlind filter. Otherwise Single() finds no element and
            // throws.
            var result = inputFilteredList.Where(kvp => kvp.Key == TrafficLightColor.Green).Single().Value;

            stringBuilder.AppendLine("Matches = " + inputFilteredList.Count);
            // Only the first entry is read, so a single match is enough here.
            stringBuilder.AppendLine("First Match = " + inputFilteredList.ElementAt(0).Key);
            stringBuilder.AppendLine("Display Value of First Match = " + result);

            stringBuilder.AppendLine();

            //set text to show what happened during this run
            textBlock.Text = stringBuilder.ToString();
        }

        /// <summary>
        /// A holder for nullable enum properties, used to show calls on a Nullable receiver. Both
        /// properties default to null until they are set.
        /// </summary>
        public class ClassWithNullableEnumProperty
        {
            #region Properties

            public CbiType? Cbi { get; set; }
            /// <summary>
            /// The property has the same name as its enum type. Inside this class, the name
            /// ClientStatus therefore refers to the property in places where a member name is
            /// expected.
            /// </summary>
            public ClientStatus? ClientStatus { get; set; }

            #endregion
        }
    }
}
