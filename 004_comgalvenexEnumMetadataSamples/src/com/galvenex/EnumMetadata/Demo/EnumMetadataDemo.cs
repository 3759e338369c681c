/*
 * Runs a console walkthrough of the enum metadata helpers against sample enums. RunAll calls each
 * demo in a fixed order, and every demo prints a banner line, makes one or a few calls, prints the
 * outcome and ends with a blank line. Success demos have no exception handling, so a throw from
 * any of them leaves RunAll and skips every demo after it. Failure demos wrap their call in a try
 * block that catches one exception type and prints a fixed message. ClassWithNullableEnumProperty
 * supplies nullable enum values, so empty and filled nullables can be passed through a cast to the
 * enum type or to Enum.
 */
using com.galvenex.EnumMetadata.Core;
using com.galvenex.EnumMetadata.Core.Attributes;
using com.galvenex.EnumMetadata.Samples;
using System;
using System.Collections.Generic;
using System.Linq;

namespace com.galvenex.EnumMetadata.Demo
{
    /// <summary>
    /// All members are static and share no state, so any demo can also be called on its own,
    /// outside RunAll.
    /// </summary>
    public static class EnumMetadataDemo
    {
        /// <summary>
        /// Groups run in this order: Info successes, Info failures, InfoLax, strict then lax
        /// GetEnumInstanceAttribute, GetEnumInstance, FindEnumInstances on dynamic then static
        /// enums, and ExtractEnumList. Only the failure demos catch anything, so the position of a
        /// success demo decides how many demos a throw from it skips.
        /// </summary>
        public static void RunAll()
        {
            Info_StaticEnum_Generic_Success();
            Info_StaticEnum_StronglyTypedHelper_Success();
            InfoType_DynamicEnum_Generic_Success();
            InfoType_DynamicEnum_Generic_ChildArray_Success();
            InfoType_DynamicEnum_Generic_ChildObject_Success();
            Info_DynamicEnum_StronglyTypedHelper_Success();

            // Each of these demos catches its expected exception itself, so the call returns
            // normally whether or not that exception occurs; an exception of any other type still
            // escapes and ends the run.
            Info_EnumInfoSpecificationMissing_Failure();
            Info_MissingMetadataAttributeTypeProperty_Failure();
            Info_MissingOutputTypeProperty_Failure();
            Info_NullEnumInstance_Failure();
            Info_InvalidInfoMode_Failure();
            Info_MissingDynamicInfoAttribute_Failure();

            // These lax demos have no try block and dereference their results at once, so they
            // complete only if the lax calls give back an object for null or undefined input.
            InfoLax_NullEnumInstance_Success();
            InfoLax_Static_BadEnumValue_Success();
            InfoLaxLax_Dynamic_BadEnumValue_Success();

            GetEnumInstanceAttribute_Static_FullInputs_Success();
            GetEnumInstanceAttribute_Static_FilledNullable_Success();
            GetEnumInstanceAttribute_Dynamic_FullInputs_Success();
            GetEnumInstanceAttribute_Dynamic_FilledNullable_Success();
            GetEnumInstanceAttribute_Static_EmptyNullable_Failure();
            GetEnumInstanceAttribute_Static_NoSoughtType_Failure();
            GetEnumInstanceAttribute_Dynamic_EmptyNullable_Failure();
            GetEnumInstanceAttribute_Dynamic_NoSoughtType_Failure();

            GetEnumInstanceAttributeLax_Static_EmptyNullable_Success();
            GetEnumInstanceAttributeLax_Static_BadEnumValue_Success();
            GetEnumInstanceAttributeLax_Dynamic_EmptyNullable_Success();
            GetEnumInstanceAttributeLax_Dynamic_BadEnumValue_Success();

            // GetEnumInstance takes an int or a string, and its generic argument fixes the target
            // enum type; out-of-range input is not caught in any of these four demos.
            GetEnumInstance_Int_Success();
            GetEnumInstance_String_Success();
            GetEnumInstance_BadInt_Failure();
            GetEnumInstance_BadString_Failure();

            FindEnumInstances_DynamicEnum_SingleMatch_Success();
            FindEnumInstances_DynamicEnum_MultipleMatch_Success();
            FindEnumInstances_DynamicEnum_NoMatch_GetBackEmptyEnumerable_Success();

            FindEnumInstances_StaticEnum_SingleMatch_Success();
            FindEnumInstances_StaticEnum_MultipleMatch_Success();
            FindEnumInstances_StaticEnum_NoMatch_GetBackEmptyEnumerable_Success();

            ExtractEnumList_StaticEnum_Success();
            ExtractEnumList_StaticEnum_FromMatchList_Success();
            ExtractEnumList_DynamicEnum_Success();
            ExtractEnumList_DynamicEnum_FromMatchList_Success();
        }

        public static void Info_StaticEnum_Generic_Success()
        {
            Console.WriteLine("**** Info method; generic parameter; static enum  ****");

            // Info takes the info interface as its type argument, and Description is read from its
            // result directly, so a null result would throw NullReferenceException here.
            string info = CbiType.GA.Info<ICodeTableInfo>().Description;

            Console.WriteLine("Result = " + info);
            Console.WriteLine();
        }

        public static void Info_StaticEnum_StronglyTypedHelper_Success()
        {
            Console.WriteLine("**** Info method; strongly typed helper; static enum ****");

            // The helper overload takes no type argument, and its result exposes Id without a
            // cast.
            string info = HelpTopic.ConstructionView.Info().Id;

            Console.WriteLine("Result = " + info);
            Console.WriteLine();
        }

        public static void InfoType_DynamicEnum_Generic_Success()
        {
            Console.WriteLine("**** Info method; generic parameter; dynamic enum ****");

            // Wavelength is an int, so the concatenation below prints its decimal form.
            int info = TrafficLightColor.Yellow.Info<ITrafficLightColorInfo>().Wavelength;

            Console.WriteLine("Result = " + info);
            Console.WriteLine();
        }

        public static void InfoType_DynamicEnum_Generic_ChildArray_Success()
        {
            Console.WriteLine("**** Info method; generic parameter; dynamic enum; child array access ****");

            // Indexing with [1] needs at least two entries in NTSBRegulations; a shorter
            // collection throws an out-of-range exception that nothing here catches.
            int info = TrafficLightColor.Yellow.Info<ITrafficLightColorInfo>().NTSBRegulations[1];

            Console.WriteLine("Result = " + info);
            Console.WriteLine();
        }

        public static void InfoType_DynamicEnum_Generic_ChildObject_Success()
        {
            Console.WriteLine("**** Info method; generic parameter; dynamic enum; child object access ****");

            // Example must be non-null on the Green info object for its Id to be read.
            int info = TrafficLightColor.Green.Info<ITrafficLightColorInfo>().Example.Id;

            Console.WriteLine("Result = " + info);
            Console.WriteLine();
        }

        public static void Info_DynamicEnum_StronglyTypedHelper_Success()
        {
            Console.WriteLine("**** Info method; strongly typed helper; dynamic enum ****");

            // This is the same typeless helper pattern as the HelpTopic demo, applied to an enum
            // whose info is dynamic.
            string info = ClientStatus.Active.Info().Description;

            Console.WriteLine("Result = " + info);
            Console.WriteLine();
        }

        public static void Info_EnumInfoSpecificationMissing_Failure()
        {
            Console.WriteLine("**** Info method; EnumInfoSpecification Missing; throws ****");

            string info;

            try
            {
                // IClientStatusInfo is the type argument in each of these Info failure demos, and
                // only the enum type changes between them, so the expected exception depends on
                // how each sample enum is declared.
                info = MissingEnumInfoSpecification.Value1.Info<IClientStatusInfo>().Code;

                Console.WriteLine("Result = " + info);
            }
            catch (InvalidOperationException)
            {
                // This is reached only for InvalidOperationException or a subclass; the Result
                // line inside the try prints only if Info returns.
                info = "InvalidOperationException thrown";
                Console.WriteLine("Result = " + info);
            }
            Console.WriteLine();
        }

        public static void Info_MissingMetadataAttributeTypeProperty_Failure()
        {
            Console.WriteLine("**** Info method; MetadataAttributeTypeProperty Missing; throws ****");

            string info;

            try
            {
                // ArgumentNullException and ArgumentOutOfRangeException derive from
                // ArgumentException, so this catch also handles either of them.
                info = MissingMetadatAttributeTypeProperty.Value1.Info<IClientStatusInfo>().Code;

                Console.WriteLine("Result = " + info);
            }
            catch (ArgumentException)
            {
                info = "ArgumentException thrown";
                Console.WriteLine("Result = " + info);
            }
            Console.WriteLine();
        }

        public static void Info_MissingOutputTypeProperty_Failure()
        {
            Console.WriteLine("**** Info method; MetadataOutputTypeProperty Missing; throws ****");

            string info;

            try
            {
                info = MissingOutputTypeProperty.Value1.Info<IClientStatusInfo>().Code;

                Console.WriteLine("Result = " + info);
            }
            catch (ArgumentException)
            {
                info = "ArgumentException thrown";
                Console.WriteLine("Result = " + info);
            }
            Console.WriteLine();
        }

        public static void Info_NullEnumInstance_Failure()
        {
            Console.WriteLine("**** Info method; Null enum instance; throws ****");

            // Enum is a reference type, so it can hold null. The call below reaches Info with a
            // null receiver only because Info is an extension method. An instance call on null
            // would throw NullReferenceException, which this catch does not handle.
            Enum nullEnum = null;
            string info;

            try
            {
                info = nullEnum.Info<IClientStatusInfo>().Description;

                Console.WriteLine("Result = " + info);
            }
            catch (ArgumentException)
            {
                info = "ArgumentException thrown";
                Console.WriteLine("Result = " + info);
            }
            Console.WriteLine();
        }

        public static void Info_InvalidInfoMode_Failure()
        {
            Console.WriteLine("**** Info method; Invalid InfoMode; throws ****");

            string info;

            try
            {
                // ArgumentException is expected from the InvalidInfoMode enum; a different
                // exception type would escape the demo.
                info = InvalidInfoMode.Value1.Info<IClientStatusInfo>().Code;

                Console.WriteLine("Result = " + info);
            }
            catch (ArgumentException)
            {
                info = "ArgumentException thrown";
                Console.WriteLine("Result = " + info);
            }
            Console.WriteLine();
        }

        public static void Info_MissingDynamicInfoAttribute_Failure()
        {
            Console.WriteLine("**** Info method; DynamicInfoAttribute Missing; throws ****");

            string info;

            try
            {
                // InvalidOperationException is expected here, the same type as in the missing
                // specification demo, and unlike the ArgumentException cases between them.
                info = MissingDynamicInfo.Value1.Info<IClientStatusInfo>().Code;

                Console.WriteLine("Result = " + info);
            }
            catch (InvalidOperationException)
            {
                info = "InvalidOperationException thrown";
                Console.WriteLine("Result = " + info);
            }
            Console.WriteLine();
        }

        public static void InfoLax_NullEnumInstance_Success()
        {
            Console.WriteLine("**** InfoLax method; null enum; static enum  ****");

            Enum nullEnum = null;
            // InfoLax takes the concrete ClientStatusInfo class rather than an interface. Id is
            // read without a null check, so the demo completes only if InfoLax returns an object
            // for a null receiver.
            var info = nullEnum.InfoLax<ClientStatusInfo>();
            var resultCode = info.Id;

            Console.WriteLine("Result = " + resultCode);
            Console.WriteLine();
        }

        public static void InfoLax_Static_BadEnumValue_Success()
        {
            Console.WriteLine("**** InfoLax method; bad enum value; static enum  ****");

            // Whatever GetEnumInstance returns for 999 goes straight to InfoLax, and nothing
            // checks it against CbiType's declared members.
            CbiType badEnum = EnumMetadataHelper.GetEnumInstance<CbiType>(999);
            // The type argument here is the attribute class CodeTableInfoAttribute, where the Info
            // demos pass the ICodeTableInfo interface.
            var info = badEnum.InfoLax<CodeTableInfoAttribute>();
            var resultCode = info.MappedId;

            Console.WriteLine("Result = " + resultCode);
            Console.WriteLine();
        }

        public static void InfoLaxLax_Dynamic_BadEnumValue_Success()
        {
            Console.WriteLine("**** InfoLax method; bad enum value; dynamic enum  ****");

            // This is the same pattern as the static case, using ClientStatus and requesting
            // ClientStatusInfo.
            ClientStatus badEnum = EnumMetadataHelper.GetEnumInstance<ClientStatus>(999);
            var info = badEnum.InfoLax<ClientStatusInfo>();
            var resultCode = info.Id;

            Console.WriteLine("Result = " + resultCode);
            Console.WriteLine();
        }

        public static void GetEnumInstanceAttribute_Static_FullInputs_Success()
        {
            Console.WriteLine("**** GetEnumInstanceAttribute method; valid enum provided  ****");

            CbiType requestedEnum = CbiType.UBI;
            // The sought attribute is passed as a Type, and the result needs an explicit cast to
            // ICodeTableInfo. A result that does not implement it throws InvalidCastException,
            // while a null result passes the cast and fails only at MappedId.
            var info = (ICodeTableInfo)requestedEnum.GetEnumInstanceAttribute(typeof(CodeTableInfoAttribute));
            var resultCode = info.MappedId;

            Console.WriteLine("Result = " + resultCode);
            Console.WriteLine();
        }

        /// <summary>
        /// Both properties are Nullable&lt;T&gt; and start as null, so each demo sets only the one
        /// it needs and leaves the other empty.
        /// </summary>
        public class ClassWithNullableEnumProperty
        {
            public Nullable<CbiType> Cbi { get; set; }
            public Nullable<ClientStatus> ClientStatus { get; set; }

        }

        public static void GetEnumInstanceAttribute_Static_FilledNullable_Success()
        {
            Console.WriteLine("**** GetEnumInstanceAttribute method; valid enum provided in nullable property  ****");

            var classWithNullable = new ClassWithNullableEnumProperty { Cbi = CbiType.UBI };

            // The cast to CbiType unwraps the nullable. It works only because Cbi was set to UBI,
            // since unwrapping a null Nullable<T> throws InvalidOperationException.
            var info = (ICodeTableInfo)((CbiType)classWithNullable.Cbi).GetEnumInstanceAttribute(typeof(CodeTableInfoAttribute));
            var resultCode = info.MappedId;

            Console.WriteLine("Result = " + resultCode);
            Console.WriteLine();
        }

        public static void GetEnumInstanceAttribute_Static_EmptyNullable_Failure()
        {
            Console.WriteLine("**** GetEnumInstanceAttribute method; Null enum provided in nullable property; throws ****");

            // Cbi is deliberately left null for the call below.
            var classWithNullable = new ClassWithNullableEnumProperty { Cbi = null };
            string info = string.Empty;
            ICodeTableInfo codeTable;
            try
            {
                // Casting the empty nullable to Enum boxes it, and boxing a null Nullable<T> gives
                // a null reference. GetEnumInstanceAttribute therefore receives null, whereas a
                // cast to CbiType would throw InvalidOperationException before the call.
                codeTable = (ICodeTableInfo)((Enum)classWithNullable.Cbi).GetEnumInstanceAttribute(typeof(CodeTableInfoAttribute));

                // info is still string.Empty here, so a bare "Result = " line shows that no
                // exception was thrown.
                Console.WriteLine("Result = " + info);
            }
            catch (ArgumentException)
            {
                info = "ArgumentException thrown";
                Console.WriteLine("Result = " + info);
            }
            Console.WriteLine();
        }

        public static void GetEnumInstanceAttribute_Static_NoSoughtType_Failure()
        {
            Console.WriteLine("**** GetEnumInstanceAttribute method; no output type provided; throws ****");

            var classWithNullable = new ClassWithNullableEnumProperty { Cbi = CbiType.UBI };
            string info = string.Empty;
            ICodeTableInfo codeTable;
            try
            {
                // The enum value is valid and null is passed as the sought type, so an
                // ArgumentException here comes from that null argument.
                codeTable = (ICodeTableInfo)((CbiType)classWithNullable.Cbi).GetEnumInstanceAttribute(null);

                Console.WriteLine("Result = " + info);
            }
            catch (ArgumentException)
            {
                info = "ArgumentException thrown";
                Console.WriteLine("Result = " + info);
            }
            Console.WriteLine();
        }

        public static void GetEnumInstanceAttribute_Dynamic_FullInputs_Success()
        {
            Console.WriteLine("**** GetEnumInstanceAttribute method; dynamic; valid inputs provided  ****");

            ClientStatus requestedEnum = ClientStatus.Active;
            // For the dynamic enum, the sought type is EnumDynamicInfoAttribute itself, and its
            // Info property is printed instead of a member of an info interface.
            var info = (EnumDynamicInfoAttribute)requestedEnum.GetEnumInstanceAttribute(typeof(EnumDynamicInfoAttribute));
            var resultCode = info.Info;

            Console.WriteLine("Result = " + resultCode);
            Console.WriteLine();
        }

        public static void GetEnumInstanceAttribute_Dynamic_FilledNullable_Success()
        {
            Console.WriteLine("**** GetEnumInstanceAttribute method; dynamic; filled nullable enum prop provided  ****");

            var classWithNullable = new ClassWithNullableEnumProperty { ClientStatus = ClientStatus.Active };

            // As in the static filled case, the cast to ClientStatus unwraps a nullable that is
            // known to hold Active.
            var info = (EnumDynamicInfoAttribute)((ClientStatus)classWithNullable.ClientStatus).GetEnumInstanceAttribute(typeof(EnumDynamicInfoAttribute));
            var resultCode = info.Info;

            Console.WriteLine("Result = " + resultCode);
            Console.WriteLine();
        }

        public static void GetEnumInstanceAttribute_Dynamic_EmptyNullable_Failure()
        {
            Console.WriteLine("**** GetEnumInstanceAttribute method; dynamic; Null enum provided in nullable property; throws ****");

            var classWithNullable = new ClassWithNullableEnumProperty { ClientStatus = null };
            string info = string.Empty;
            EnumDynamicInfoAttribute dynInfo;
            try
            {
                // The cast through Enum turns the empty nullable into a null reference, as in the
                // static empty case, so the method sees null rather than a cast failure.
                dynInfo = (EnumDynamicInfoAttribute)((Enum)classWithNullable.ClientStatus).GetEnumInstanceAttribute(typeof(EnumDynamicInfoAttribute));

                Console.WriteLine("Result = " + info);
            }
            catch (ArgumentException)
            {
                info = "ArgumentException thrown";
                Console.WriteLine("Result = " + info);
            }
            Console.WriteLine();
        }

        public static void GetEnumInstanceAttribute_Dynamic_NoSoughtType_Failure()
        {
            Console.WriteLine("**** GetEnumInstanceAttribute method; dynamic; no output type provided; throws ****");

            var classWithNullable = new ClassWithNullableEnumProperty { ClientStatus = ClientStatus.Active };
            string info = string.Empty;
            EnumDynamicInfoAttribute dynInfo;
            try
            {
                // The status is valid and null is passed as the sought type, mirroring the static
                // no-type case.
                dynInfo = (EnumDynamicInfoAttribute)((ClientStatus)classWithNullable.ClientStatus).GetEnumInstanceAttribute(null);

                Console.WriteLine("Result = " + info);
            }
            catch (ArgumentException)
            {
                info = "ArgumentException thrown";
                Console.WriteLine("Result = " + info);
            }
            Console.WriteLine();
        }

        public static void GetEnumInstanceAttributeLax_Static_EmptyNullable_Success()
        {
            Console.WriteLine("**** GetEnumInstanceAttributeLax method; empty nullable enum prop provided  ****");

            var classWithNullable = new ClassWithNullableEnumProperty { Cbi = null };

            // This passes the same null through Enum as the strict failure case, but calls the lax
            // method and has no try block. MappedId is read at once, so the demo relies on the lax
            // call returning a non-null ICodeTableInfo.
            var info = (ICodeTableInfo)((Enum)classWithNullable.Cbi).GetEnumInstanceAttributeLax(typeof(CodeTableInfoAttribute));
            var resultCode = info.MappedId;

            Console.WriteLine("Result = " + resultCode);
            Console.WriteLine();
        }

        public static void GetEnumInstanceAttributeLax_Static_BadEnumValue_Success()
        {
            Console.WriteLine("**** GetEnumInstanceAttribute method; invalid enum provided  ****");

            // The value GetEnumInstance returns for 999 is stored in the nullable and read back
            // through the CbiType cast. The cast succeeds whatever the underlying number, because
            // the property is non-null.
            CbiType badEnum = EnumMetadataHelper.GetEnumInstance<CbiType>(999);
            var classWithNullable = new ClassWithNullableEnumProperty { Cbi = badEnum };

            var info = (ICodeTableInfo)((CbiType)classWithNullable.Cbi).GetEnumInstanceAttributeLax(typeof(CodeTableInfoAttribute));
            var resultCode = info.MappedId;

            Console.WriteLine("Result = " + resultCode);
            Console.WriteLine();
        }

        public static void GetEnumInstanceAttributeLax_Dynamic_EmptyNullable_Success()
        {
            Console.WriteLine("**** GetEnumInstanceAttribute method; dynamic;null enum provided  ****");

            var classWithNullable = new ClassWithNullableEnumProperty { ClientStatus = null };

            // The lax result is cast and then dereferenced for Info, so a null result would throw
            // NullReferenceException here.
            var info = (EnumDynamicInfoAttribute)((Enum)classWithNullable.ClientStatus).GetEnumInstanceAttributeLax(typeof(EnumDynamicInfoAttribute));
            var resultCode = info.Info;

            Console.WriteLine("Result = " + resultCode);
            Console.WriteLine();
        }

        public static void GetEnumInstanceAttributeLax_Dynamic_BadEnumValue_Success()
        {
            Console.WriteLine("**** GetEnumInstanceAttribute method; dynamic;  invalid enum provided  ****");

            // This follows the same round trip through the nullable property as the static
            // bad-value case, using the ClientStatus property.
            ClientStatus badEnum = EnumMetadataHelper.GetEnumInstance<ClientStatus>(999);
            var classWithNullable = new ClassWithNullableEnumProperty { ClientStatus = badEnum };

            var info = (EnumDynamicInfoAttribute)((ClientStatus)classWithNullable.ClientStatus).GetEnumInstanceAttributeLax(typeof(EnumDynamicInfoAttribute));
            var resultCode = info.Info;

            Console.WriteLine("Result = " + resultCode);
            Console.WriteLine();
        }

        public static void GetEnumInstance_Int_Success()
        {
            Console.WriteLine("**** GetEnumInstance method; valid int provided  ****");

            // Printing an enum calls its ToString, which gives the member name for a declared
            // value and the bare number otherwise.
            CbiType result = EnumMetadataHelper.GetEnumInstance<CbiType>(8);

            Console.WriteLine("Result = " + result);
            Console.WriteLine();
        }

        public static void GetEnumInstance_String_Success()
        {
            Console.WriteLine("**** GetEnumInstance method; valid string provided  ****");

            // The string "Green" is matched against TrafficLightColor by GetEnumInstance, and the
            // result prints through the enum's ToString.
            TrafficLightColor result = EnumMetadataHelper.GetEnumInstance<TrafficLightColor>("Green");

            Console.WriteLine("Result = " + result);
            Console.WriteLine();
        }

        public static void GetEnumInstance_BadInt_Failure()
        {
            Console.WriteLine("**** GetEnumInstance method; invalid int provided; returns -1 ****");

            // Nothing catches here, so if GetEnumInstance throws for 1000 instead of returning a
            // value, RunAll stops at this demo.
            CbiType result = EnumMetadataHelper.GetEnumInstance<CbiType>(1000);

            Console.WriteLine("Result = " + result);
            Console.WriteLine();
        }

        public static void GetEnumInstance_BadString_Failure()
        {
            Console.WriteLine("**** GetEnumInstance method; invalid string provided; returns -1 ****");

            // As with the bad int, any exception for an unmatched name escapes the demo, and a
            // returned value is printed as-is.
            TrafficLightColor result = EnumMetadataHelper.GetEnumInstance<TrafficLightColor>("BadInput");

            Console.WriteLine("Result = " + result);
            Console.WriteLine();
        }

        public static void FindEnumInstances_DynamicEnum_SingleMatch_Success()
        {
            Console.WriteLine("**** FindEnumInstances method; dynamic enum; single match  ****");

            // The lambda is passed as an expression tree without being compiled here. It names the
            // info property to compare against 650.
            IEnumerable<TrafficLightColor> filteredEnum =
                EnumMetadataHelper.FindEnumInstances<TrafficLightColor, ITrafficLightColorInfo, int>
                    (() => new TrafficLightColorInfo().Wavelength,
                     650);
            // Count enumerates the result and First takes its first element. First throws
            // InvalidOperationException on an empty sequence, so this demo needs at least one
            // match. If the result is lazy, each call runs the search again.
            Console.WriteLine("Matches = " + filteredEnum.Count());
            Console.WriteLine("First Match = " + filteredEnum.First());
            Console.WriteLine();
        }

        public static void FindEnumInstances_DynamicEnum_MultipleMatch_Success()
        {
            Console.WriteLine("**** FindEnumInstances method; dynamic enum, multiple matches  ****");

            // The third type argument must match the type of the property the lambda reads, here
            // the bool IsMapped, and the value true it is compared with.
            IEnumerable<ClientStatus> filteredEnum =
                EnumMetadataHelper.FindEnumInstances<ClientStatus, IClientStatusInfo, bool>
                    (() => new ClientStatusInfo().IsMapped,
                     true);
            Console.WriteLine("Matches = " + filteredEnum.Count());
            // ElementAt(1) throws ArgumentOutOfRangeException when fewer than two statuses match.
            Console.WriteLine("First Match = " + filteredEnum.ElementAt(0));
            Console.WriteLine("Second Match = " + filteredEnum.ElementAt(1));
            Console.WriteLine();
        }

        public static void FindEnumInstances_DynamicEnum_NoMatch_GetBackEmptyEnumerable_Success()
        {
            Console.WriteLine("**** FindEnumInstances method; dynamic enum; no match  ****");

            IEnumerable<TrafficLightColor> filteredEnum =
                EnumMetadataHelper.FindEnumInstances<TrafficLightColor, ITrafficLightColorInfo, int>
                    (() => new TrafficLightColorInfo().Wavelength,
                     -99);
            // The null check prints first because Enumerable.Count throws ArgumentNullException on
            // a null source. A no-match search is expected to give an empty sequence, so Count
            // prints 0.
            Console.WriteLine("Result is enum = " + (filteredEnum != null));
            Console.WriteLine("Matches = " + filteredEnum.Count());
            Console.WriteLine();
        }

        public static void FindEnumInstances_StaticEnum_SingleMatch_Success()
        {
            Console.WriteLine("**** FindEnumInstances method; static enum; single match  ****");

            // The lambda reads from the attribute class CodeTableInfoAttribute while the second
            // type argument is the ICodeTableInfo interface; the third, string, matches MappedCode
            // and the sought value "NL".
            IEnumerable<CbiType> filteredEnum =
                EnumMetadataHelper.FindEnumInstances<CbiType, ICodeTableInfo, string>(
                    () => new CodeTableInfoAttribute().MappedCode,
                     "NL");
            Console.WriteLine("Matches = " + filteredEnum.Count());
            Console.WriteLine("First Match = " + filteredEnum.First());
            Console.WriteLine();
        }

        public static void FindEnumInstances_StaticEnum_MultipleMatch_Success()
        {
            Console.WriteLine("**** FindEnumInstances method; static enum, multiple matches  ****");

            // This needs at least two topics with IsContentCrossCompany true, since ElementAt(1)
            // below throws when there are fewer.
            IEnumerable<HelpTopic> filteredEnum =
                EnumMetadataHelper.FindEnumInstances<HelpTopic, IHelpTopicInfo, bool>
                    (() => new HelpTopicInfoAttribute().IsContentCrossCompany,
                     true);
            Console.WriteLine("Matches = " + filteredEnum.Count());
            Console.WriteLine("First Match = " + filteredEnum.ElementAt(0));
            Console.WriteLine("Second Match = " + filteredEnum.ElementAt(1));
            Console.WriteLine();
        }

        public static void FindEnumInstances_StaticEnum_NoMatch_GetBackEmptyEnumerable_Success()
        {
            Console.WriteLine("**** FindEnumInstances method; static enum; no match  ****");

            // SkinName is a string, so string is the third type argument and "BadData" is the
            // value sought.
            IEnumerable<HelpTopic> filteredEnum =
                EnumMetadataHelper.FindEnumInstances<HelpTopic, IHelpTopicInfo, string>
                    (() => new HelpTopicInfoAttribute().SkinName,
                     "BadData");
            Console.WriteLine("Result is enum = " + (filteredEnum != null));
            Console.WriteLine("Matches = " + filteredEnum.Count());
            Console.WriteLine();
        }

        public static void ExtractEnumList_StaticEnum_Success()
        {
            Console.WriteLine("**** ExtractEnumList method; static enum, source is full enum  ****");

            // Called with only a selector, ExtractEnumList returns a list of pairs keyed by enum
            // value, each holding the string the lambda names.
            IList<KeyValuePair<CbiType, string>> extractedList =
                EnumMetadataHelper.ExtractEnumList<CbiType, ICodeTableInfo, string>(
                () => new CodeTableInfoAttribute().Description);

            // Single throws InvalidOperationException unless exactly one pair has the key UBI, so
            // a missing or duplicated entry stops the run here.
            var result =
                extractedList.Where(kvp => kvp.Key == CbiType.UBI).Single().Value;
            Console.WriteLine("Result = " + result);
            Console.WriteLine();
        }

        public static void ExtractEnumList_StaticEnum_FromMatchList_Success()
        {
            Console.WriteLine("**** ExtractEnumList method; static enum, source is filtered list   ****");

            // The topics found with IsContentCrossCompany false are passed to ExtractEnumList
            // below as its source sequence.
            IEnumerable<HelpTopic> filteredEnum =
                EnumMetadataHelper.FindEnumInstances<HelpTopic, IHelpTopicInfo, bool>(
                    () => new HelpTopicInfoAttribute().IsContentCrossCompany,
                     false);

            IList<KeyValuePair<HelpTopic, string>> extractedList =
                EnumMetadataHelper.ExtractEnumList<HelpTopic, IHelpTopicInfo, string>(
                () => new HelpTopicInfoAttribute().Id,
                     filteredEnum
                );

            // The displayed value is looked up by the key EngineeringView, not by position. Single
            // requires that key to appear exactly once in the extracted list.
            var result =
                extractedList.Where(kvp => kvp.Key == HelpTopic.EngineeringView).Single().Value;
            Console.WriteLine("Matches = " + extractedList.Count());
            Console.WriteLine("First Match = " + extractedList.ElementAt(0).Key);
            // ElementAt(1) needs at least two pairs in the extracted list.
            Console.WriteLine("Second Match = " + extractedList.ElementAt(1).Key); 
            Console.WriteLine("Display Value of First Match = " + result);
            Console.WriteLine();

        }
        public static void ExtractEnumList_DynamicEnum_Success()
        {
            Console.WriteLine("**** ExtractEnumList method; dynamic enum  ****");

            IList<KeyValuePair<TrafficLightColor, string>> extractedList =
                EnumMetadataHelper.ExtractEnumList<TrafficLightColor, ITrafficLightColorInfo, string>(
                () => new TrafficLightColorInfo().IntendedAction);

            // Single requires exactly one pair keyed Green, and its IntendedAction string is
            // printed.
            var result =
                extractedList.Where(kvp => kvp.Key == TrafficLightColor.Green).Single().Value;
            Console.WriteLine("Result = " + result);
            Console.WriteLine();
        }

        public static void ExtractEnumList_DynamicEnum_FromMatchList_Success()
        {
            Console.WriteLine("**** ExtractEnumList method; dynamic enum, source is filtered list   ****");

            // The colors whose IsColorBlind matches true become the source for the extraction
            // below. Green must be among them for the Single lookup to succeed.
            IEnumerable<TrafficLightColor> filteredEnum =
                EnumMetadataHelper.FindEnumInstances<TrafficLightColor, ITrafficLightColorInfo, bool>(
                    () => new TrafficLightColorInfo().IsColorBlind,
                     true);

            IList<KeyValuePair<TrafficLightColor, string>> extractedList =
                EnumMetadataHelper.ExtractEnumList<TrafficLightColor, ITrafficLightColorInfo, string>(
                () => new TrafficLightColorInfo().IntendedAction,
                     filteredEnum
                );

            var result =
                extractedList.Where(kvp => kvp.Key == TrafficLightColor.Green).Single().Value;
            // ElementAt(0) throws ArgumentOutOfRangeException if the extracted list is empty.
            Console.WriteLine("Matches = " + extractedList.Count());
            Console.WriteLine("First Match = " + extractedList.ElementAt(0).Key);
            Console.WriteLine("Display Value of First Match = " + result);
            Console.WriteLine();
        }
    }

}
