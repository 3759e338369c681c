/*
 * Runs a fixed series of demonstrations of EnumMetadataHelper and its extension methods on sample
 * enums, writing each call's usage line and outcome into one shared StringBuilder. RunAll calls
 * the demo methods in a set order. Each method appends a banner, makes one call, appends the
 * result and then copies the whole accumulated text into the TextBlock given to the constructor,
 * so the control always shows every section run so far. Failure demos catch only the exception
 * type they expect; any other exception escapes and stops RunAll. The nested
 * ClassWithNullableEnumProperty supplies nullable enum properties, so calls can be made on filled
 * and empty nullable values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using com.galvenex.EnumMetadata.Core;
using com.galvenex.EnumMetadata.Core.Attributes;
using com.galvenex.EnumMetadata.Samples;
using Windows.UI.Xaml.Controls;

namespace com.galvenex.EnumMetadata.Demo
{
    /// <summary>
    /// Holds only the target control and the text buffer. Callers use RunAll, or any single public
    /// demo method, and every one of them appends to the same buffer.
    /// </summary>
    public class EnumMetadataDemo
    {
        /// <summary>
        /// Receives the full buffer text after every section. Because it is a Windows.UI.Xaml
        /// control, it must be touched only from the UI thread that owns it, so the demo methods
        /// need to run on that thread.
        /// </summary>
        private TextBlock textBlock;
        /// <summary>
        /// Collects output across all calls and is never cleared. Running RunAll twice on one
        /// instance therefore repeats every section after the first run's text.
        /// </summary>
        private StringBuilder stringBuilder;

        /// <summary>
        /// There is no null check here. A null textBlock passes construction and then fails with
        /// NullReferenceException at the first assignment to textBlock.Text.
        /// </summary>
        public EnumMetadataDemo(TextBlock textBlock)
        {
            this.textBlock = textBlock;
            this.stringBuilder = new StringBuilder();
        }

        /// <summary>
        /// The order of these calls sets the order of sections in the output. If an exception
        /// escapes one section, the control keeps showing only the sections finished before it, and
        /// the remaining calls never run.
        /// </summary>
        public void RunAll()
        {
            // The header is appended once per RunAll call, ahead of every section.
            stringBuilder.AppendLine("For full examples of how to use the EnumMetadataHelper API, see EnumMetadataDemo.cs and EnumMetadata.Test\\EnumMetadataTests.cs");
            stringBuilder.AppendLine();

            Info_Enum_Generic_Success();
            Info_Enum_StronglyTypedHelper_Success();

            InfoType_DynamicEnum_Generic_Success();
            InfoType_DynamicEnum_Generic_ChildArray_Success();
            InfoType_DynamicEnum_Generic_ChildObject_Success();
            Info_DynamicEnum_StronglyTypedHelper_Success();

            // Each failure demo from here catches only one exception type. If the helper throws a
            // different type, that exception propagates and RunAll stops here.
            Info_EnumInfoSpecificationMissing_Failure();
            Info_MissingMetadataAttributeTypeProperty_Failure();
            Info_MissingOutputTypeProperty_Failure();
            Info_NullEnumInstance_Failure();
            Info_InvalidInfoMode_Failure();
            Info_MissingDynamicInfoAttribute_Failure();

            // The Lax demos read a member straight off the returned object. They finish only when
            // the Lax methods hand back a non-null object for null or invalid input.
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

            // GetEnumInstance demos print the returned enum through string concatenation, which
            // formats it with Enum.ToString.
            GetEnumInstance_Int_Success();
            GetEnumInstance_String_Success();

            GetEnumInstance_BadInt_Failure();
            GetEnumInstance_BadString_Failure();

            // FindEnumInstances demos call First or ElementAt on the result, so they depend on the
            // sample metadata giving the match counts their banners name.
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
            stringBuilder.AppendLine("**** Info method; generic parameter;  enum  ****");
            stringBuilder.AppendLine("usage: var result = CbiType.GA.Info<ICodeTableInfo>().Description;");

            // Info is called as an extension on the enum value, with the interface as the type
            // argument. Description is read at once, so a null return would throw
            // NullReferenceException here rather than inside the helper.
            var result = CbiType.GA.Info<ICodeTableInfo>().Description;

            stringBuilder.AppendLine("Result = " + result);
            stringBuilder.AppendLine();

            // Assigning the whole buffer, not just this section, keeps earlier sections visible.
            // Every demo method ends with this same assignment.
            textBlock.Text = stringBuilder.ToString();
        }

        public void Info_Enum_StronglyTypedHelper_Success()
        {
            stringBuilder.AppendLine("**** Info method; strongly typed helper;  enum ****");
            stringBuilder.AppendLine("usage: var result = HelpTopic.ConstructionView.Info().Id;");

            // No type argument is given here, unlike the generic call above. The Info overload is
            // resolved from HelpTopic alone, and its result exposes Id.
            var result = HelpTopic.ConstructionView.Info().Id;

            stringBuilder.AppendLine("Result = " + result);
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void InfoType_DynamicEnum_Generic_Success()
        {
            stringBuilder.AppendLine("**** Info method; generic parameter; dynamic enum ****");
            stringBuilder.AppendLine("usage: var result = TrafficLightColor.Yellow.Info<ITrafficLightColorInfo>().Wavelength;");

            // var takes whatever type the interface declares for Wavelength. The concatenation
            // below formats that value with its own ToString.
            var result = TrafficLightColor.Yellow.Info<ITrafficLightColorInfo>().Wavelength;

            stringBuilder.AppendLine("Result = " + result);
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void InfoType_DynamicEnum_Generic_ChildArray_Success()
        {
            stringBuilder.AppendLine("**** Info method; generic parameter; dynamic enum; child array access ****");
            stringBuilder.AppendLine("usage: var result = TrafficLightColor.Yellow.Info<ITrafficLightColorInfo>().NTSBRegulations[1];");

            // Index 1 needs NTSBRegulations to hold at least two entries for Yellow. With fewer,
            // indexing throws before anything is appended and RunAll stops.
            var result = TrafficLightColor.Yellow.Info<ITrafficLightColorInfo>().NTSBRegulations[1];

            stringBuilder.AppendLine("Result = " + result);
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void InfoType_DynamicEnum_Generic_ChildObject_Success()
        {
            stringBuilder.AppendLine("**** Info method; generic parameter; dynamic enum; child object access ****");
            stringBuilder.AppendLine("usage: var result = TrafficLightColor.Green.Info<ITrafficLightColorInfo>().Example.Id;");

            // Example must be non-null for Green, because its Id is read without a check.
            var result = TrafficLightColor.Green.Info<ITrafficLightColorInfo>().Example.Id;

            stringBuilder.AppendLine("Result = " + result);
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void Info_DynamicEnum_StronglyTypedHelper_Success()
        {
            stringBuilder.AppendLine("**** Info method; strongly typed helper; dynamic enum ****");
            stringBuilder.AppendLine("usage: var result = ClientStatus.Active.Info().Description;");

            // This is the strongly typed Info overload again, this time on ClientStatus. Its
            // result exposes Description without a type argument at the call.
            var result = ClientStatus.Active.Info().Description;

            stringBuilder.AppendLine("Result = " + result);
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void Info_EnumInfoSpecificationMissing_Failure()
        {
            stringBuilder.AppendLine("**** Info method; EnumInfoSpecification Missing; throws ****");
            // result has no initializer. Each path assigns it before the Result line that uses it,
            // which satisfies definite assignment.
            string result;

            try
            {
                // The usage line is appended inside the try before the call, so it still appears
                // when the call throws.
                stringBuilder.AppendLine("usage: result = MissingEnumInfoSpecification.Value1.Info<IClientStatusInfo>().Code;");

                result = MissingEnumInfoSpecification.Value1.Info<IClientStatusInfo>().Code;

                stringBuilder.AppendLine("Result = " + result);
            }
            catch (InvalidOperationException)
            {
                // This demo and the MissingDynamicInfo demo are the two that expect
                // InvalidOperationException. The other throwing Info demos expect
                // ArgumentException.
                result = "InvalidOperationException thrown";
                stringBuilder.AppendLine("Result = " + result);
            }

            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void Info_MissingMetadataAttributeTypeProperty_Failure()
        {
            stringBuilder.AppendLine("**** Info method; MetadataAttributeTypeProperty Missing; throws ****");
            string result;

            try
            {
                stringBuilder.AppendLine("usage: result = MissingMetadatAttributeTypeProperty.Value1.Info<IClientStatusInfo>().Code;");

                // Code is read only if Info returns. Otherwise control jumps to the catch, and
                // this section's success line is never written.
                result = MissingMetadatAttributeTypeProperty.Value1.Info<IClientStatusInfo>().Code;
                stringBuilder.AppendLine("Result = " + result);
            }
            catch (ArgumentException)
            {
                // catch (ArgumentException) also catches derived types such as
                // ArgumentNullException and ArgumentOutOfRangeException, so any of them produces
                // this same message.
                result = "ArgumentException thrown";
                stringBuilder.AppendLine("Result = " + result);
            }

            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void Info_MissingOutputTypeProperty_Failure()
        {
            stringBuilder.AppendLine("**** Info method; MetadataOutputTypeProperty Missing; throws ****");
            string result;

            try
            {
                stringBuilder.AppendLine("usage: result = MissingOutputTypeProperty.Value1.Info<IClientStatusInfo>().Code;");

                // This has the same shape as the two demos above, but the receiver comes from
                // MissingOutputTypeProperty. The demo expects an ArgumentException for it.
                result = MissingOutputTypeProperty.Value1.Info<IClientStatusInfo>().Code;
                stringBuilder.AppendLine("Result = " + result);
            }
            catch (ArgumentException)
            {
                result = "ArgumentException thrown";
                stringBuilder.AppendLine("Result = " + result);
            }

            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }


        public void Info_NullEnumInstance_Failure()
        {
            stringBuilder.AppendLine("**** Info method; Null enum instance; throws ****");
            // The variable is typed as Enum so a null is passed as the extension receiver. An
            // extension call on a null reference compiles to a static call and does not throw by
            // itself, so any exception comes from inside Info.
            Enum enumValue = null;
            string result;

            try
            {
                stringBuilder.AppendLine("usage: result = e.Info<IClientStatusInfo>().Description;");

                result = enumValue.Info<IClientStatusInfo>().Description;
                stringBuilder.AppendLine("Result = " + result);
            }
            catch (ArgumentException)
            {
                // A NullReferenceException raised inside the helper would not be caught here,
                // because only ArgumentException and its subclasses are handled.
                result = "ArgumentException thrown";
                stringBuilder.AppendLine("Result = " + result);
            }

            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void Info_InvalidInfoMode_Failure()
        {
            stringBuilder.AppendLine("**** Info method; Invalid InfoMode; throws ****");
            string result;

            try
            {
                stringBuilder.AppendLine("usage: result = InvalidInfoMode.Value1.Info<IClientStatusInfo>().Code;");

                // The receiver is InvalidInfoMode.Value1, and the demo expects the helper to
                // reject it with ArgumentException.
                result = InvalidInfoMode.Value1.Info<IClientStatusInfo>().Code;
                stringBuilder.AppendLine("Result = " + result);
            }
            catch (ArgumentException)
            {
                result = "ArgumentException thrown";
                stringBuilder.AppendLine("Result = " + result);
            }

            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void Info_MissingDynamicInfoAttribute_Failure()
        {
            stringBuilder.AppendLine("**** Info method; DynamicInfoAttribute Missing; throws ****");
            string result;

            try
            {
                stringBuilder.AppendLine("usage: result = MissingDynamicInfo.Value1.Info<IClientStatusInfo>().Code;");

                // MissingDynamicInfo.Value1 is expected to make Info throw
                // InvalidOperationException, which the catch below reports.
                result = MissingDynamicInfo.Value1.Info<IClientStatusInfo>().Code;

                stringBuilder.AppendLine("Result = " + result);
            }
            catch (InvalidOperationException)
            {
                result = "InvalidOperationException thrown";
                stringBuilder.AppendLine("Result = " + result);
            }

            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void InfoLax_NullEnumInstance_Success()
        {
            stringBuilder.AppendLine("**** InfoLax method; null enum;  enum  ****");
            stringBuilder.AppendLine("usage: var clientStatusInfo = e.InfoLax<ClientStatusInfo>();");

            // e is a null Enum passed as the receiver.
            Enum e = null;
            // The type argument is the ClientStatusInfo class rather than the IClientStatusInfo
            // interface used with Info. The result is stored in that concrete type.
            ClientStatusInfo statusInfo = e.InfoLax<ClientStatusInfo>();

            // Id is read directly, so this section finishes only when InfoLax returns an instance
            // even for a null receiver.
            int result = statusInfo.Id;

            stringBuilder.AppendLine("Result = " + result);
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void InfoLax__BadEnumValue_Success()
        {
            stringBuilder.AppendLine("**** InfoLax method; bad enum value;  enum  ****");
            stringBuilder.AppendLine("usage: see code");

            // 999 is passed to GetEnumInstance as an int. The helper decides what CbiType comes
            // back for it, and the Lax call below is expected to tolerate that value.
            CbiType badcbi = EnumMetadataHelper.GetEnumInstance<CbiType>(999);
            // The type argument is the attribute class CodeTableInfoAttribute, not the
            // ICodeTableInfo interface, so MappedId is read from the concrete attribute type.
            CodeTableInfoAttribute badInfo = badcbi.InfoLax<CodeTableInfoAttribute>();

            int result = badInfo.MappedId;

            stringBuilder.AppendLine("Result = " + result);
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void InfoLaxLax_Dynamic_BadEnumValue_Success()
        {
            stringBuilder.AppendLine("**** InfoLax method; bad enum value; dynamic enum  ****");
            stringBuilder.AppendLine("usage: see code");

            // var takes ClientStatus from the generic argument. The 999 input sets up the bad
            // value that InfoLax is expected to absorb.
            var badClientStatus = EnumMetadataHelper.GetEnumInstance<ClientStatus>(999);
            ClientStatusInfo badInfo = badClientStatus.InfoLax<ClientStatusInfo>();

            int result = badInfo.Id;

            stringBuilder.AppendLine("Result = " + result);
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstanceAttribute__FullInputs_Success()
        {
            stringBuilder.AppendLine("**** GetEnumInstanceAttribute method; valid enum provided  ****");
            stringBuilder.AppendLine("usage: see code");
            CbiType cbi = CbiType.NL;

            // GetEnumInstanceAttribute takes a Type rather than a type argument, so its result
            // must be cast. The cast throws InvalidCastException if the returned object does not
            // implement ICodeTableInfo, and nothing here catches it.
            ICodeTableInfo result = (ICodeTableInfo)cbi.GetEnumInstanceAttribute(typeof(CodeTableInfoAttribute));

            int answer = result.MappedId;

            stringBuilder.AppendLine("Result = " + answer);
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstanceAttribute__FilledNullable_Success()
        {
            stringBuilder.AppendLine("**** GetEnumInstanceAttribute method; valid enum provided in nullable property  ****");
            stringBuilder.AppendLine("usage: see code");
            // Cbi holds CbiType.NL inside a CbiType?, so the call is made on a filled nullable
            // property rather than a plain enum variable.
            var clientWithCbi = new ClassWithNullableEnumProperty { Cbi = CbiType.NL };

            ICodeTableInfo result = (ICodeTableInfo)clientWithCbi.Cbi.GetEnumInstanceAttribute(typeof(CodeTableInfoAttribute));

            int answer = result.MappedId;

            stringBuilder.AppendLine("Result = " + answer);
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstanceAttribute__EmptyNullable_Failure()
        {
            stringBuilder.AppendLine("**** GetEnumInstanceAttribute method; Null enum provided in nullable property; throws ****");
            stringBuilder.AppendLine("usage: see code");
            // Setting Cbi to null leaves the nullable without a value. The demo expects the helper
            // to reject that receiver with ArgumentException.
            var clientWithCbi = new ClassWithNullableEnumProperty { Cbi = null };
            // result starts empty. If no exception occurs, the success line prints "Result = "
            // with nothing after it, because info itself is never printed.
            string result = string.Empty;

            try
            {
                ICodeTableInfo info = (ICodeTableInfo)clientWithCbi.Cbi.GetEnumInstanceAttribute(typeof(CodeTableInfoAttribute));
                stringBuilder.AppendLine("Result = " + result);
            }
            catch (ArgumentException)
            {
                result = "ArgumentException thrown";
                stringBuilder.AppendLine("Result = " + result);
            }

            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstanceAttribute__NoSoughtType_Failure()
        {
            stringBuilder.AppendLine("**** GetEnumInstanceAttribute method; no output type provided; throws ****");
            stringBuilder.AppendLine("usage: see code");
            var clientWithCbi = new ClassWithNullableEnumProperty { Cbi = CbiType.NL };
            string result = string.Empty;

            try
            {
                // A null Type is passed with a valid receiver. This keeps the missing-type case
                // separate from the empty-nullable case above.
                ICodeTableInfo info = (ICodeTableInfo)clientWithCbi.Cbi.GetEnumInstanceAttribute(null);
                stringBuilder.AppendLine("Result = " + result);
            }
            catch (ArgumentException)
            {
                result = "ArgumentException thrown";
                stringBuilder.AppendLine("Result = " + result);
            }

            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstanceAttribute_Dynamic_FullInputs_Success()
        {
            stringBuilder.AppendLine("**** GetEnumInstanceAttribute method; dynamic; valid inputs provided  ****");
            stringBuilder.AppendLine("usage: see code");
            var clientStatus = ClientStatus.Active;

            // The sought Type is EnumDynamicInfoAttribute itself, and the cast is to that class,
            // whose Info property is read as a string.
            var result = (EnumDynamicInfoAttribute)clientStatus.GetEnumInstanceAttribute(typeof(EnumDynamicInfoAttribute));

            string info = result.Info;

            stringBuilder.AppendLine("Result = " + info);
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstanceAttribute_Dynamic_FilledNullable_Success()
        {
            stringBuilder.AppendLine("**** GetEnumInstanceAttribute method; dynamic; filled nullable enum prop provided  ****");
            stringBuilder.AppendLine("usage: see code");
            // Only ClientStatus is set. Cbi stays null but is not used in this section.
            var clientWithStatus = new ClassWithNullableEnumProperty { ClientStatus = ClientStatus.Active };

            var result = (EnumDynamicInfoAttribute)clientWithStatus.ClientStatus.GetEnumInstanceAttribute(typeof(EnumDynamicInfoAttribute));

            string info = result.Info;

            stringBuilder.AppendLine("Result = " + info);
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstanceAttribute_Dynamic_EmptyNullable_Failure()
        {
            stringBuilder.AppendLine("**** GetEnumInstanceAttribute method; dynamic; Null enum provided in nullable property; throws ****");
            stringBuilder.AppendLine("usage: see code");
            // ClientStatus is left empty, which mirrors the CbiType empty-nullable failure above
            // for the ClientStatus enum.
            var client = new ClassWithNullableEnumProperty { ClientStatus = null };
            string result = string.Empty;

            try
            {
                var info = (EnumDynamicInfoAttribute)client.ClientStatus.GetEnumInstanceAttribute(typeof(EnumDynamicInfoAttribute));
                stringBuilder.AppendLine("Result = " + result);
            }
            catch (ArgumentException)
            {
                result = "ArgumentException thrown";
                stringBuilder.AppendLine("Result = " + result);
            }

            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstanceAttribute_Dynamic_NoSoughtType_Failure()
        {
            stringBuilder.AppendLine("**** GetEnumInstanceAttribute method; dynamic; no output type provided; throws ****");
            stringBuilder.AppendLine("usage: see code");
            var client = new ClassWithNullableEnumProperty { ClientStatus = ClientStatus.Active };
            string result = string.Empty;

            try
            {
                // A null Type with a filled ClientStatus? receiver is expected to raise
                // ArgumentException.
                var info = (EnumDynamicInfoAttribute)client.ClientStatus.GetEnumInstanceAttribute(null);
                stringBuilder.AppendLine("Result = " + result);
            }
            catch (ArgumentException)
            {
                result = "ArgumentException thrown";
                stringBuilder.AppendLine("Result = " + result);
            }

            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstanceAttributeLax__EmptyNullable_Success()
        {
            stringBuilder.AppendLine("**** GetEnumInstanceAttributeLax method; empty nullable enum prop provided  ****");
            stringBuilder.AppendLine("usage: see code");
            var client = new ClassWithNullableEnumProperty { Cbi = null };

            // This is the same empty nullable that makes the non-Lax call throw above. The Lax
            // variant must return an object whose MappedId can be read, because the result is
            // dereferenced without a check.
            ICodeTableInfo info = (ICodeTableInfo)client.Cbi.GetEnumInstanceAttributeLax(typeof(CodeTableInfoAttribute));

            int result = info.MappedId;

            stringBuilder.AppendLine("Result = " + result);
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstanceAttributeLax__BadEnumValue_Success()
        {
            stringBuilder.AppendLine("**** GetEnumInstanceAttribute method; invalid enum provided  ****");
            stringBuilder.AppendLine("usage: see code");
            // The result of GetEnumInstance for 999 is stored in the nullable property. The
            // receiver therefore has a value, but one the section treats as invalid.
            CbiType cbi = EnumMetadataHelper.GetEnumInstance<CbiType>(999);
            var client = new ClassWithNullableEnumProperty { Cbi = cbi };

            ICodeTableInfo info = (ICodeTableInfo)client.Cbi.GetEnumInstanceAttributeLax(typeof(CodeTableInfoAttribute));

            int result = info.MappedId;

            stringBuilder.AppendLine("Result = " + result);
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstanceAttributeLax_Dynamic_EmptyNullable_Success()
        {
            stringBuilder.AppendLine("**** GetEnumInstanceAttribute method; dynamic;null enum provided  ****");
            stringBuilder.AppendLine("usage: see code");
            var client = new ClassWithNullableEnumProperty { ClientStatus = null };

            // The empty ClientStatus? receiver goes to the Lax method. Info is then read from the
            // cast result, so the method must not return null here.
            var info = (EnumDynamicInfoAttribute)client.ClientStatus.GetEnumInstanceAttributeLax(typeof(EnumDynamicInfoAttribute));

            string result = info.Info;

            stringBuilder.AppendLine("Result = " + result);
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }


        public void GetEnumInstanceAttributeLax_Dynamic_BadEnumValue_Success()
        {
            stringBuilder.AppendLine("**** GetEnumInstanceAttribute method; dynamic;  invalid enum provided  ****");
            stringBuilder.AppendLine("usage: see code");
            ClientStatus cs = EnumMetadataHelper.GetEnumInstance<ClientStatus>(999);
            var client = new ClassWithNullableEnumProperty { ClientStatus = cs };

            // The cast to EnumDynamicInfoAttribute throws InvalidCastException if the Lax method
            // returns some other type for the bad value.
            var info = (EnumDynamicInfoAttribute)client.ClientStatus.GetEnumInstanceAttributeLax(typeof(EnumDynamicInfoAttribute));

            string result = info.Info;

            stringBuilder.AppendLine("Result = " + result);
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstance_Int_Success()
        {
            stringBuilder.AppendLine("**** GetEnumInstance method; valid int provided  ****");
            stringBuilder.AppendLine("usage: var result = EnumMetadataHelper.GetEnumInstance<CbiType>(8);");

            // 8 is turned into a CbiType by the helper. If CbiType defines no member with that
            // value, Enum.ToString prints the digits instead of a name.
            CbiType result = EnumMetadataHelper.GetEnumInstance<CbiType>(8);

            stringBuilder.AppendLine("Result = " + result);
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstance_String_Success()
        {
            stringBuilder.AppendLine("**** GetEnumInstance method; valid string provided  ****");
            stringBuilder.AppendLine("usage: var result = EnumMetadataHelper.GetEnumInstance<TrafficLightColor>(\"Green\");");

            // The string "Green" is passed instead of an int, so this exercises the name-based
            // overload of GetEnumInstance.
            TrafficLightColor result = EnumMetadataHelper.GetEnumInstance<TrafficLightColor>("Green");

            stringBuilder.AppendLine("Result = " + result);
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstance_BadInt_Failure()
        {
            stringBuilder.AppendLine("**** GetEnumInstance method; invalid int provided; returns -1 ****");
            stringBuilder.AppendLine("usage: var result = EnumMetadataHelper.GetEnumInstance<CbiType>(1000);");

            // The printed text is whatever the helper returns, formatted by Enum.ToString. That
            // gives a member name when one has that numeric value and plain digits otherwise.
            CbiType result = EnumMetadataHelper.GetEnumInstance<CbiType>(1000);

            stringBuilder.AppendLine("Result = " + result);
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void GetEnumInstance_BadString_Failure()
        {
            stringBuilder.AppendLine("**** GetEnumInstance method; invalid string provided; returns -1 ****");
            stringBuilder.AppendLine("usage: var result = EnumMetadataHelper.GetEnumInstance<TrafficLightColor>(\"BadInput\");");

            // "BadInput" is not expected to name a TrafficLightColor member, and the section
            // prints whatever value the helper returns for it.
            TrafficLightColor result = EnumMetadataHelper.GetEnumInstance<TrafficLightColor>("BadInput");

            stringBuilder.AppendLine("Result = " + result);
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void FindEnumInstances_DynamicEnum_SingleMatch_Success()
        {
            stringBuilder.AppendLine("**** FindEnumInstances method; dynamic enum; single match  ****");
            stringBuilder.AppendLine("usage: var result = EnumMetadataHelper.FindEnumInstances<TrafficLightColor, ITrafficLightColorInfo, int>(() => (new TrafficLightColorInfo()).Wavelength, 650);");

            // The type arguments tie together the enum, the info interface and the int type of
            // Wavelength, which is compared with 650. The result is enumerated once by Count and
            // again by First. First throws InvalidOperationException when nothing matched.
            IEnumerable<TrafficLightColor> result = EnumMetadataHelper.FindEnumInstances<TrafficLightColor, ITrafficLightColorInfo, int>(() => (new TrafficLightColorInfo()).Wavelength, 650);

            stringBuilder.AppendLine("Matches = " + result.Count());
            stringBuilder.AppendLine("First Match = " + result.First());
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void FindEnumInstances_DynamicEnum_MultipleMatch_Success()
        {
            stringBuilder.AppendLine("**** FindEnumInstances method; dynamic enum, multiple matches  ****");
            stringBuilder.AppendLine("usage: var result = EnumMetadataHelper.FindEnumInstances<ClientStatus, IClientStatusInfo, bool>(() => (new ClientStatusInfo()).IsMapped, true);");

            // ElementAt(1) needs at least two matches and throws ArgumentOutOfRangeException with
            // fewer. The printed order is the order the helper yields.
            IEnumerable<ClientStatus> result = EnumMetadataHelper.FindEnumInstances<ClientStatus, IClientStatusInfo, bool>(() => (new ClientStatusInfo()).IsMapped, true);

            stringBuilder.AppendLine("Matches = " + result.Count());
            stringBuilder.AppendLine("First Match = " + result.ElementAt(0));
            stringBuilder.AppendLine("Second Match = " + result.ElementAt(1));
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void FindEnumInstances_DynamicEnum_NoMatch_GetBackEmptyEnumerable_Success()
        {
            stringBuilder.AppendLine("**** FindEnumInstances method; dynamic enum; no match  ****");
            stringBuilder.AppendLine("usage: var result = EnumMetadataHelper.FindEnumInstances<TrafficLightColor, ITrafficLightColorInfo, int>(() => (new TrafficLightColorInfo()).Wavelength, -99);");

            // -99 is a wavelength the section expects no member to have. Only Count is read, and
            // it returns 0 on an empty sequence, whereas First would throw.
            IEnumerable<TrafficLightColor> result = EnumMetadataHelper.FindEnumInstances<TrafficLightColor, ITrafficLightColorInfo, int>(() => (new TrafficLightColorInfo()).Wavelength, -99);

            // Concatenating a bool prints True or False. A null result would make Count on the
            // next line throw ArgumentNullException.
            stringBuilder.AppendLine("Result is enum = " + (result != null));
            stringBuilder.AppendLine("Matches = " + result.Count());
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void FindEnumInstances_Enum_SingleMatch_Success()
        {
            stringBuilder.AppendLine("**** FindEnumInstances method;  enum; single match  ****");
            stringBuilder.AppendLine("usage: var result = EnumMetadataHelper.FindEnumInstances<CbiType, ICodeTableInfo, string>(() => (new CodeTableInfoAttribute()).MappedCode, \"NL\");");

            // The match value is a string because MappedCode is the property named, and the third
            // type argument is string to agree with it.
            IEnumerable<CbiType> result = EnumMetadataHelper.FindEnumInstances<CbiType, ICodeTableInfo, string>(() => (new CodeTableInfoAttribute()).MappedCode, "NL");

            stringBuilder.AppendLine("Matches = " + result.Count());
            stringBuilder.AppendLine("First Match = " + result.First());
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void FindEnumInstances_Enum_MultipleMatch_Success()
        {
            stringBuilder.AppendLine("**** FindEnumInstances method;  enum, multiple matches  ****");
            stringBuilder.AppendLine("usage: var result = EnumMetadataHelper.FindEnumInstances<HelpTopic, IHelpTopicInfo, bool>(() => (new HelpTopicInfoAttribute()).IsContentCrossCompany, true);");

            // Both ElementAt calls below need IsContentCrossCompany to be true on at least two
            // HelpTopic members.
            IEnumerable<HelpTopic> result = EnumMetadataHelper.FindEnumInstances<HelpTopic, IHelpTopicInfo, bool>(() => (new HelpTopicInfoAttribute()).IsContentCrossCompany, true);

            stringBuilder.AppendLine("Matches = " + result.Count());
            stringBuilder.AppendLine("First Match = " + result.ElementAt(0));
            stringBuilder.AppendLine("Second Match = " + result.ElementAt(1));
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void FindEnumInstances_Enum_NoMatch_GetBackEmptyEnumerable_Success()
        {
            stringBuilder.AppendLine("**** FindEnumInstances method;  enum; no match  ****");
            stringBuilder.AppendLine("usage: var result = EnumMetadataHelper.FindEnumInstances<HelpTopic, IHelpTopicInfo, string>(() => (new HelpTopicInfoAttribute()).SkinName, \"BadData\");");

            // "BadData" is a SkinName the section expects no HelpTopic to carry, so Count should
            // print 0.
            IEnumerable<HelpTopic> result = EnumMetadataHelper.FindEnumInstances<HelpTopic, IHelpTopicInfo, string>(() => (new HelpTopicInfoAttribute()).SkinName, "BadData");

            stringBuilder.AppendLine("Result is enum = " + (result != null));
            stringBuilder.AppendLine("Matches = " + result.Count());
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void ExtractEnumList_Enum_Success()
        {
            stringBuilder.AppendLine("**** ExtractEnumList method;  enum, source is full enum  ****");
            stringBuilder.AppendLine("usage: see code");

            // No source list is passed, so the helper chooses which CbiType members to pair with
            // their Description strings.
            List<KeyValuePair<CbiType, string>> result = EnumMetadataHelper.ExtractEnumList<CbiType, ICodeTableInfo, string>(() => (new CodeTableInfoAttribute()).Description);
            // Single throws unless exactly one pair has the key NL. A missing or duplicated key
            // stops RunAll here.
            string descr = result.Where(kvp => kvp.Key == CbiType.NL).Single().Value;

            stringBuilder.AppendLine("Result = " + descr);
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void ExtractEnumList_Enum_FromMatchList_Success()
        {
            stringBuilder.AppendLine("**** ExtractEnumList method;  enum, source is filtered list   ****");
            stringBuilder.AppendLine("usage: see code");

            // Filtering on IsContentCrossCompany equal to false produces the source list for the
            // next call. That call pairs only those members with their Id values, read as strings
            // through the third type argument.
            IEnumerable<HelpTopic> httasks = EnumMetadataHelper.FindEnumInstances<HelpTopic, IHelpTopicInfo, bool>(() => (new HelpTopicInfoAttribute()).IsContentCrossCompany, false);
            List<KeyValuePair<HelpTopic, string>> result = EnumMetadataHelper.ExtractEnumList<HelpTopic, IHelpTopicInfo, string>(() => (new HelpTopicInfoAttribute()).Id, httasks);
            // EngineeringView must be in the filtered list, or Single throws.
            string descr = result.Where(kvp => kvp.Key == HelpTopic.EngineeringView).Single().Value;

            // Count here is the List property, not the LINQ method. ElementAt(1) on the next lines
            // needs at least two pairs.
            stringBuilder.AppendLine("Matches = " + result.Count);
            stringBuilder.AppendLine("First Match = " + result.ElementAt(0).Key);
            stringBuilder.AppendLine("Second Match = " + result.ElementAt(1).Key);
            // The label says display value of the first match, but descr is looked up by the key
            // EngineeringView, not by position 0.
            stringBuilder.AppendLine("Display Value of First Match = " + descr);
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void ExtractEnumList_DynamicEnum_Success()
        {
            stringBuilder.AppendLine("**** ExtractEnumList method; dynamic enum  ****");
            stringBuilder.AppendLine("usage: see code");

            // IntendedAction is read as a string for every TrafficLightColor the helper
            // enumerates, giving key/value pairs keyed by color.
            List<KeyValuePair<TrafficLightColor, string>> result = EnumMetadataHelper.ExtractEnumList<TrafficLightColor, ITrafficLightColorInfo, string>(() => (new TrafficLightColorInfo()).IntendedAction);
            // Single requires exactly one pair keyed Green, otherwise it throws and the section's
            // Result line is never written.
            string descr = result.Where(kvp => kvp.Key == TrafficLightColor.Green).Single().Value;

            stringBuilder.AppendLine("Result = " + descr);
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        public void ExtractEnumList_DynamicEnum_FromMatchList_Success()
        {
            stringBuilder.AppendLine("**** ExtractEnumList method; dynamic enum, source is filtered list   ****");
            stringBuilder.AppendLine("usage: see code");

            // Only members whose IsColorBlind is true go on to ExtractEnumList, so Green must be
            // among them for Single two lines down to succeed.
            IEnumerable<TrafficLightColor> tl = EnumMetadataHelper.FindEnumInstances<TrafficLightColor, ITrafficLightColorInfo, bool>(() => (new TrafficLightColorInfo()).IsColorBlind, true);
            List<KeyValuePair<TrafficLightColor, string>> result = EnumMetadataHelper.ExtractEnumList<TrafficLightColor, ITrafficLightColorInfo, string>(() => (new TrafficLightColorInfo()).IntendedAction, tl);
            string descr = result.Where(kvp => kvp.Key == TrafficLightColor.Green).Single().Value;

            stringBuilder.AppendLine("Matches = " + result.Count);
            // Only the first key is printed here, so one match is enough. The display value below
            // is still the one looked up for Green.
            stringBuilder.AppendLine("First Match = " + result.ElementAt(0).Key);
            stringBuilder.AppendLine("Display Value of First Match = " + descr);
            stringBuilder.AppendLine();

            textBlock.Text = stringBuilder.ToString();
        }

        /// <summary>
        /// Nested holder whose two nullable properties let sections call the helpers on CbiType?
        /// and ClientStatus? values, both filled and empty.
        /// </summary>
        public class ClassWithNullableEnumProperty
        {
            public CbiType? Cbi { get; set; }
            /// <summary>
            /// The property has the same name as its type. Inside this class, ClientStatus? still
            /// names the enum, and initializers such as ClientStatus = ClientStatus.Active assign
            /// the enum member to the property.
            /// </summary>
            public ClientStatus? ClientStatus { get; set; }
        }
    }
}
