/*
 * Exercises EnumMetadataHelper, which turns enum members into metadata objects, through
 * independent MSTest cases. Two modes appear. Static enums carry a metadata attribute on each
 * member and are read back as that attribute or as an interface it implements. Dynamic enums carry
 * an EnumDynamicInfoAttribute whose Info holds JSON text, read back as an info type with the same
 * fields. Strict calls (Info, GetEnumInstanceAttribute) are expected to throw on a null member,
 * while the Lax variants return an object with default values for null or undefined members but
 * still throw for a badly declared enum type. Search and list helpers take a lambda that names the
 * property to match or extract.
 */
namespace com.galvenex.EnumMetadata.Test {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;

    using Microsoft.VisualStudio.TestTools.UnitTesting;

    using com.galvenex.EnumMetadata.Core;
    using com.galvenex.EnumMetadata.Core.Attributes;
    using com.galvenex.EnumMetadata.Samples;

    /// <summary>
    /// Tests share no fields. The demo test swaps the process-wide Console.Out and restores it
    /// before asserting.
    /// </summary>
    [TestClass]
    public class EnumMetadataTests {
        [TestMethod]
        public void Info_StaticEnum_Generic_Success() {
            // Static path: GA's member attribute supplies Description, returned through the
            // ICodeTableInfo interface named as the type argument.
            Assert.AreEqual("Geographic Area",EnumMetadataHelper.Info<ICodeTableInfo>(CbiType.GA).Description);
        }

        [TestMethod]
        public void Info_StaticEnum_StronglyTypedHelper_Success() {
            // Info() is called on an enum value, so it must be an extension method; the type comes
            // from HelpTopic itself. Id is a string, hence "102" in quotes.
            Assert.AreEqual("102",HelpTopic.ConstructionView.Info().Id);
        }

        /// <summary>
        /// Arguments are the mode, the attribute type each member carries, and the type Info
        /// returns; the test below reads through both of the last two.
        /// </summary>
        [EnumInfoSpecification(InfoModeOptions.Static,typeof(CodeTableInfoAttribute),typeof(ICodeTableInfo))]
        public enum CodeTableByInterface {
            /// <summary>
            /// MappedId repeats the numeric value 1; the test reads only Description and
            /// MappedCode.
            /// </summary>
            [CodeTableInfo(MappedId = 1, MappedCode = "LO", Description = "Location")]
            LO = 1
        }

        [TestMethod]
        public void Info_StaticEnum_OutputTypeIsInterface_Success() {
            // Strict and lax reads find the member's attribute by MetadataAttributeType, not by
            // the OutputType interface.
            Assert.AreEqual("Location",EnumMetadataHelper.Info<ICodeTableInfo>(CodeTableByInterface.LO).Description);
            // InfoLax is given the attribute class rather than the interface, so MappedCode is
            // read straight off CodeTableInfoAttribute.
            Assert.AreEqual("LO",EnumMetadataHelper.InfoLax<CodeTableInfoAttribute>(CodeTableByInterface.LO).MappedCode);
        }

        [TestMethod]
        public void Info_DynamicEnum_Generic_Success() {
            // Dynamic path: ITrafficLightColorInfo is filled from Yellow's stored info, and
            // Wavelength is expected to equal the int 570.
            Assert.AreEqual(570,EnumMetadataHelper.Info<ITrafficLightColorInfo>(TrafficLightColor.Yellow).Wavelength);
        }

        [TestMethod]
        public void Info_DynamicEnum_Generic_ChildArray_Success() {
            // Arrays in the dynamic info come back indexable; index 1 is the second entry,
            // expected to be 8.
            Assert.AreEqual(8,EnumMetadataHelper.Info<ITrafficLightColorInfo>(TrafficLightColor.Yellow).NTSBRegulations[1]);
        }

        [TestMethod]
        public void Info_DynamicEnum_Generic_ChildObject_Success() {
            // Nested objects are filled as well: Green's Example child carries Id 103.
            Assert.AreEqual(103,EnumMetadataHelper.Info<ITrafficLightColorInfo>(TrafficLightColor.Green).Example.Id);
        }

        [TestMethod]
        public void Info_DynamicEnum_StronglyTypedHelper_Success() {
            // Same extension form as ConstructionView.Info(), here on a dynamic enum; "Active
            // Status" is the Description inside Active's JSON shown in the
            // GetEnumInstanceAttribute tests below.
            Assert.AreEqual("Active Status",ClientStatus.Active.Info().Description);
        }

        /// <summary>
        /// ExpectedException without AllowDerivedTypes matches the exact type only, so a subclass
        /// such as ArgumentNullException would not satisfy these tests. When the call throws, the
        /// Assert never completes.
        /// </summary>
        [TestMethod]
        [ExpectedException(typeof(InvalidOperationException))]
        public void Info_EnumInfoSpecificationMissing_Failure() {
            // An enum without EnumInfoSpecification is expected to raise InvalidOperationException
            // rather than ArgumentException.
            Assert.AreEqual("One",EnumMetadataHelper.Info<IClientStatusInfo>(MissingEnumInfoSpecification.Value1).Code);
        }

        [TestMethod]
        [ExpectedException(typeof(ArgumentException))]
        public void Info_MissingMetadataAttributeTypeProperty_Failure() {
            // MissingMetadatAttributeTypeProperty is expected to raise ArgumentException, the same
            // type as a null member.
            Assert.AreEqual("One",EnumMetadataHelper.Info<IClientStatusInfo>(MissingMetadatAttributeTypeProperty.Value1).Code);
        }

        [TestMethod]
        [ExpectedException(typeof(ArgumentException))]
        public void Info_MissingOutputTypeProperty_Failure() {
            // MissingOutputTypeProperty also yields ArgumentException; its lax counterpart expects
            // the same.
            Assert.AreEqual("One",EnumMetadataHelper.Info<IClientStatusInfo>(MissingOutputTypeProperty.Value1).Code);
        }

        [TestMethod]
        [ExpectedException(typeof(ArgumentException))]
        public void Info_NullEnumInstance_Failure() {
            // A null Enum reference. The strict call on the next line is expected to throw
            // ArgumentException, so d is never assigned and the Assert is not reached.
            Enum               e       = null;
            string             d       = EnumMetadataHelper.Info<IClientStatusInfo>(e).Description;
            Assert.AreEqual("One",EnumMetadataHelper.Info<IClientStatusInfo>(e).Code);
        }

        [TestMethod]
        [ExpectedException(typeof(ArgumentException))]
        public void Info_InvalidInfoMode_Failure() {
            // InvalidInfoMode yields ArgumentException, while MissingDynamicInfo below yields
            // InvalidOperationException.
            Assert.AreEqual("One",EnumMetadataHelper.Info<IClientStatusInfo>(InvalidInfoMode.Value1).Code);
        }

        [TestMethod]
        [ExpectedException(typeof(InvalidOperationException))]
        public void Info_MissingDynamicInfoAttribute_Failure() {
            // InvalidOperationException is expected here, the same type as the
            // missing-specification case.
            Assert.AreEqual("One",EnumMetadataHelper.Info<IClientStatusInfo>(MissingDynamicInfo.Value1).Code);
        }

        [TestMethod]
        public void InfoLax_StaticEnum_Generic_Success() {
            // The lax read of GA returns the attribute itself, with the same Description as the
            // strict read.
            Assert.AreEqual("Geographic Area",EnumMetadataHelper.InfoLax<CodeTableInfoAttribute>(CbiType.GA).Description);
        }

        [TestMethod]
        public void InfoLax_StaticEnum_StronglyTypedHelper_Success() {
            // For a defined member, InfoLax() gives the same Id "102" as Info().
            Assert.AreEqual("102",HelpTopic.ConstructionView.InfoLax().Id);
        }

        [TestMethod]
        public void InfoLax_DynamicEnum_Generic_Success() {
            // Lax dynamic reads name the concrete TrafficLightColorInfo class where strict reads
            // name the interface; the expected values are the same.
            Assert.AreEqual(570,EnumMetadataHelper.InfoLax<TrafficLightColorInfo>(TrafficLightColor.Yellow).Wavelength);
        }

        [TestMethod]
        public void InfoLax_DynamicEnum_Generic_ChildArray_Success() {
            // Child arrays and child objects resolve in lax mode exactly as in the strict tests.
            Assert.AreEqual(8,EnumMetadataHelper.InfoLax<TrafficLightColorInfo>(TrafficLightColor.Yellow).NTSBRegulations[1]);
        }

        [TestMethod]
        public void InfoLax_DynamicEnum_Generic_ChildObject_Success() {
            Assert.AreEqual(103,EnumMetadataHelper.InfoLax<TrafficLightColorInfo>(TrafficLightColor.Green).Example.Id);
        }

        [TestMethod]
        public void InfoLax_DynamicEnum_StronglyTypedHelper_Success() {
            Assert.AreEqual("Active Status",ClientStatus.Active.InfoLax().Description);
        }

        [TestMethod]
        [ExpectedException(typeof(InvalidOperationException))]
        public void InfoLax_EnumInfoSpecificationMissing_Failure() {
            // Lax mode still throws for a badly declared enum type. The defaults apply only to
            // null or undefined members.
            Assert.AreEqual("One",EnumMetadataHelper.InfoLax<ClientStatusInfo>(MissingEnumInfoSpecification.Value1).Code);
        }

        [TestMethod]
        [ExpectedException(typeof(ArgumentException))]
        public void InfoLax_MissingMetadataAttributeTypeProperty_Failure() {
            Assert.AreEqual("One",EnumMetadataHelper.InfoLax<ClientStatusInfo>(MissingMetadatAttributeTypeProperty.Value1).Code);
        }

        [TestMethod]
        public void InfoLax_NullEnumInstance_Success() {
            Enum               e       = null;
            // Strict Info throws ArgumentException for a null member, but InfoLax returns a
            // ClientStatusInfo with default values: Id 0 and Description null.
            var c    = EnumMetadataHelper.InfoLax<ClientStatusInfo>(e);

            Assert.AreEqual(0,c.Id);
            Assert.AreEqual(null,c.Description);
        }

        [TestMethod]
        public void InfoLax_Static_BadEnumValue_Success() {
            // 999 is used as an undefined CbiType value. GetEnumInstance maps undefined numbers to
            // InvalidEnumValueReplacementValue, as GetEnumInstance_BadInt_Failure shows, and the
            // lax read then yields MappedId 0 and MappedCode null.
            var cbi = EnumMetadataHelper.GetEnumInstance<CbiType>(999);
            CodeTableInfoAttribute c1   = EnumMetadataHelper.InfoLax<CodeTableInfoAttribute>(cbi);

            Assert.AreEqual(c1.MappedId,0);
            Assert.AreEqual(c1.MappedCode,null);
        }

        [TestMethod]
        public void InfoLaxLax_Dynamic_BadEnumValue_Success() {
            // Dynamic counterpart: the lax read of an undefined ClientStatus gives a
            // ClientStatusInfo whose Code is null.
            var cs  = EnumMetadataHelper.GetEnumInstance<ClientStatus>(999);
            var csi = EnumMetadataHelper.InfoLax<ClientStatusInfo>(cs);

            Assert.AreEqual(csi.Code,null);
        }

        [TestMethod]
        [ExpectedException(typeof(ArgumentException))]
        public void InfoLax_MissingOutputTypeProperty_Failure() {
            Assert.AreEqual("One",EnumMetadataHelper.InfoLax<ClientStatusInfo>(MissingOutputTypeProperty.Value1).Code);
        }

        [TestMethod]
        [ExpectedException(typeof(ArgumentException))]
        public void InfoLax_InvalidInfoMode_Failure() {
            // An invalid mode is rejected in lax mode too, with the same exception type as the
            // strict read.
            Assert.AreEqual("One",EnumMetadataHelper.InfoLax<ClientStatusInfo>(InvalidInfoMode.Value1).Code);
        }

        [TestMethod]
        [ExpectedException(typeof(InvalidOperationException))]
        public void InfoLax_MissingDynamicInfoAttribute_Failure() {
            Assert.AreEqual("One",EnumMetadataHelper.InfoLax<ClientStatusInfo>(MissingDynamicInfo.Value1).Code);
        }

        [TestMethod]
        public void GetEnumInstanceAttribute_Static_FullInputs_Success() {
            var cbi           = CbiType.UBI;
            // The cast relies on CodeTableInfoAttribute implementing ICodeTableInfo. UBI's
            // MappedId is 8.
            var c             = (ICodeTableInfo)EnumMetadataHelper.GetEnumInstanceAttribute(cbi,typeof(CodeTableInfoAttribute));

            Assert.AreEqual(c.MappedId,8);
        }

        [TestMethod]
        public void GetEnumInstanceAttribute_Static_FilledNullable_Success() {
            var c0 = new ClassWithNullableEnumProperty { Cbi = CbiType.UBI };
            // c0.Cbi is a CbiType?. Boxing a Nullable that holds a value yields the boxed CbiType,
            // so this behaves like passing CbiType.UBI directly.
            var c1 = (ICodeTableInfo)EnumMetadataHelper.GetEnumInstanceAttribute(c0.Cbi,typeof(CodeTableInfoAttribute));

            Assert.AreEqual(c1.MappedId,8);
        }

        [TestMethod]
        [ExpectedException(typeof(ArgumentException))]
        public void GetEnumInstanceAttribute_Static_EmptyNullable_Failure() {
            var c0 = new ClassWithNullableEnumProperty { Cbi = null };
            // Boxing an empty Nullable yields null, so the strict method receives no member and is
            // expected to throw ArgumentException.
            var c1 = (ICodeTableInfo)EnumMetadataHelper.GetEnumInstanceAttribute(c0.Cbi,typeof(CodeTableInfoAttribute));
        }

        [TestMethod]
        [ExpectedException(typeof(ArgumentException))]
        public void GetEnumInstanceAttribute_Static_NoSoughtType_Failure() {
            var c0 = new ClassWithNullableEnumProperty { Cbi = CbiType.UBI };
            // A null sought attribute type is an ArgumentException in both the strict and lax
            // forms.
            var c1 = (ICodeTableInfo)EnumMetadataHelper.GetEnumInstanceAttribute(c0.Cbi,null);
        }

        [TestMethod]
        public void GetEnumInstanceAttribute_Dynamic_FullInputs_Success() {
            var cs = ClientStatus.Active;
            // Asking a dynamic enum for EnumDynamicInfoAttribute returns the raw attribute; its
            // Info is the JSON text holding Id, Code, Description and IsMapped.
            var ei = (EnumDynamicInfoAttribute)EnumMetadataHelper.GetEnumInstanceAttribute(cs,typeof(EnumDynamicInfoAttribute));

            Assert.AreEqual(ei.Info,"{\"Id\": 11, \"Code\":\"A\", \"Description\":\"Active Status\", \"IsMapped\": true}");
        }

        [TestMethod]
        public void GetEnumInstanceAttribute_Dynamic_FilledNullable_Success() {
            var c0= new ClassWithNullableEnumProperty { ClientStatus = ClientStatus.Active };
            var ei = (EnumDynamicInfoAttribute)EnumMetadataHelper.GetEnumInstanceAttribute(c0.ClientStatus,typeof(EnumDynamicInfoAttribute));
            Assert.AreEqual(ei.Info,"{\"Id\": 11, \"Code\":\"A\", \"Description\":\"Active Status\", \"IsMapped\": true}");
        }

        [TestMethod]
        [ExpectedException(typeof(ArgumentException))]
        public void GetEnumInstanceAttribute_Dynamic_EmptyNullable_Failure() {
            var c0 = new ClassWithNullableEnumProperty { ClientStatus = null };
            // The empty ClientStatus? boxes to null, so ArgumentException is expected, as in the
            // static case.
            var ei = (EnumDynamicInfoAttribute)EnumMetadataHelper.GetEnumInstanceAttribute(c0.ClientStatus,typeof(EnumDynamicInfoAttribute));
        }

        [TestMethod]
        [ExpectedException(typeof(ArgumentException))]
        public void GetEnumInstanceAttribute_Dynamic_NoSoughtType_Failure() {
            var c0 = new ClassWithNullableEnumProperty { ClientStatus = ClientStatus.Active };
            var ei = (EnumDynamicInfoAttribute)EnumMetadataHelper.GetEnumInstanceAttribute(c0.ClientStatus,null);
        }
        
        [TestMethod]
        public void GetEnumInstanceAttributeLax_Static_FullInputs_Success() {
            var cbi           = CbiType.UBI;
            // For a defined member, the lax and strict forms return the same attribute values.
            var c             = (ICodeTableInfo)EnumMetadataHelper.GetEnumInstanceAttributeLax(cbi,typeof(CodeTableInfoAttribute));

            Assert.AreEqual(c.MappedId,8);
        }

        [TestMethod]
        public void GetEnumInstanceAttributeLax_Static_FilledNullable_Success() {
            var c0            = new ClassWithNullableEnumProperty { Cbi = CbiType.UBI };
            var c1            = (ICodeTableInfo)EnumMetadataHelper.GetEnumInstanceAttributeLax(c0.Cbi,typeof(CodeTableInfoAttribute));

            Assert.AreEqual(c1.MappedId,8);
        }

        [TestMethod]
        public void GetEnumInstanceAttributeLax_Static_EmptyNullable_Success() {
            var c0            = new ClassWithNullableEnumProperty { Cbi = null };
            // Instead of throwing, the lax form returns an attribute with MappedId 0 and
            // MappedCode null, and the cast to ICodeTableInfo still applies.
            var c1            = (ICodeTableInfo)EnumMetadataHelper.GetEnumInstanceAttributeLax(c0.Cbi,typeof(CodeTableInfoAttribute));

            Assert.AreEqual(c1.MappedId,0);
            Assert.AreEqual(c1.MappedCode,null);
        }

        [TestMethod]
        public void GetEnumInstanceAttributeLax_Static_BadEnumValue_Success() {
            // 999 becomes the replacement value and is stored in the nullable. The lax lookup then
            // returns the same default-valued attribute as for null.
            var cbi           = EnumMetadataHelper.GetEnumInstance<CbiType>(999);
            var c0            = new ClassWithNullableEnumProperty { Cbi = cbi };
            var c1            = (ICodeTableInfo)EnumMetadataHelper.GetEnumInstanceAttributeLax(c0.Cbi,typeof(CodeTableInfoAttribute));

            Assert.AreEqual(c1.MappedId,0);
            Assert.AreEqual(c1.MappedCode,null);
        }

        [TestMethod]
        [ExpectedException(typeof(ArgumentException))]
        public void GetEnumInstanceAttributeLax_Static_NoSoughtType_Failure() {
            var c0            = new ClassWithNullableEnumProperty { Cbi = CbiType.UBI };
            // Even the lax form rejects a null attribute type.
            var c1            = (ICodeTableInfo)EnumMetadataHelper.GetEnumInstanceAttributeLax(c0.Cbi,null);
        }

        [TestMethod]
        public void GetEnumInstanceAttributeLax_Dynamic_FullInputs_Success() {
            var cs = ClientStatus.Active;
            var ei = (EnumDynamicInfoAttribute)EnumMetadataHelper.GetEnumInstanceAttributeLax(cs,typeof(EnumDynamicInfoAttribute));

            Assert.AreEqual(ei.Info,"{\"Id\": 11, \"Code\":\"A\", \"Description\":\"Active Status\", \"IsMapped\": true}");
        }

        [TestMethod]
        public void GetEnumInstanceAttributeLax_Dynamic_FilledNullable_Success() {
            var c0 = new ClassWithNullableEnumProperty { ClientStatus = ClientStatus.Active };
            var ei = (EnumDynamicInfoAttribute)EnumMetadataHelper.GetEnumInstanceAttributeLax(c0.ClientStatus,typeof(EnumDynamicInfoAttribute));
            Assert.AreEqual(ei.Info,"{\"Id\": 11, \"Code\":\"A\", \"Description\":\"Active Status\", \"IsMapped\": true}");
        }

        [TestMethod]
        public void GetEnumInstanceAttributeLax_Dynamic_EmptyNullable_Success() {
            var c0 = new ClassWithNullableEnumProperty { ClientStatus = null };
            // For a null dynamic member, the lax form returns an EnumDynamicInfoAttribute whose
            // Info is null rather than any member's JSON.
            var ei = (EnumDynamicInfoAttribute)EnumMetadataHelper.GetEnumInstanceAttributeLax(c0.ClientStatus,typeof(EnumDynamicInfoAttribute));

            Assert.AreEqual(ei.Info,null);
        }

        [TestMethod]
        public void GetEnumInstanceAttributeLax_Dynamic_BadEnumValue_Success() {
            // The undefined value gives the same null Info as the empty nullable.
            var cs = EnumMetadataHelper.GetEnumInstance<ClientStatus>(999);
            var c0 = new ClassWithNullableEnumProperty { ClientStatus = cs };
            var ei = (EnumDynamicInfoAttribute)EnumMetadataHelper.GetEnumInstanceAttributeLax(c0.ClientStatus,typeof(EnumDynamicInfoAttribute));

            Assert.AreEqual(ei.Info,null);
        }

        [TestMethod]
        [ExpectedException(typeof(ArgumentException))]
        public void GetEnumInstanceAttributeLax_Dynamic_NoSoughtType_Failure() {
            var c0 = new ClassWithNullableEnumProperty { ClientStatus = ClientStatus.Active };
            var ei = (EnumDynamicInfoAttribute)EnumMetadataHelper.GetEnumInstanceAttributeLax(c0.ClientStatus,null);
        }
        
        [TestMethod]
        public void GetEnumInstance_Int_Success() {
            // Round trip: UBI's int value maps back to UBI.
            Assert.AreEqual(CbiType.UBI,EnumMetadataHelper.GetEnumInstance<CbiType>((int)CbiType.UBI));
        }

        [TestMethod]
        public void GetEnumInstance_BadInt_Failure() {
            // 1000 matches no CbiType member, yet no exception is raised. The result equals
            // InvalidEnumValueReplacementValue cast to CbiType, so callers detect bad input by
            // comparing against that value.
            var cbi = EnumMetadataHelper.GetEnumInstance<CbiType>(1000);

            Assert.AreEqual((CbiType)EnumMetadataHelper.InvalidEnumValueReplacementValue,cbi);
        }

        [TestMethod]
        public void GetEnumInstance_String_Success() {
            // String lookup goes by member name, here "Green".
            Assert.AreEqual(TrafficLightColor.Green,EnumMetadataHelper.GetEnumInstance<TrafficLightColor>("Green"));
        }

        [TestMethod]
        public void GetEnumInstance_BadString_Failure() {
            // An unknown name gets the same replacement value as an unknown number.
            Assert.AreEqual((TrafficLightColor)EnumMetadataHelper.InvalidEnumValueReplacementValue,EnumMetadataHelper.GetEnumInstance<TrafficLightColor>("BadInput"));
        }

        [TestMethod]
        public void FindEnumInstances_DynamicEnum_SingleMatch_Success() {
            // Type arguments are the enum, the info type to read and the property's type. The
            // lambda names Wavelength, and 650 is the value it must equal; only Red matches.
            var matchingEnums = EnumMetadataHelper.FindEnumInstances<TrafficLightColor,ITrafficLightColorInfo,int>(() => new TrafficLightColorInfo().Wavelength,650);

            Assert.AreEqual(1,matchingEnums.Count());
            Assert.AreEqual(TrafficLightColor.Red,matchingEnums.First());
        }

        [TestMethod]
        public void FindEnumInstances_DynamicEnum_MultipleMatch_Success() {
            // Two ClientStatus members have IsMapped true; the assertions below also rely on the
            // results coming back in this order, Active before Inactive.
            var matchingEnums = EnumMetadataHelper.FindEnumInstances<ClientStatus,IClientStatusInfo,bool>(() => new ClientStatusInfo().IsMapped,true);

            Assert.AreEqual(2,matchingEnums.Count());
            Assert.AreEqual(ClientStatus.Active,    matchingEnums.ElementAt(0));
            Assert.AreEqual(ClientStatus.Inactive,  matchingEnums.ElementAt(1));
        }

        [TestMethod]
        public void FindEnumInstances_DynamicEnum_NoMatch_GetBackEmptyEnumerable_Success() {
            // When nothing matches, an empty sequence comes back rather than null; -99 matches no
            // Wavelength.
            var matchingEnums = EnumMetadataHelper.FindEnumInstances<TrafficLightColor,ITrafficLightColorInfo,int>(() => new TrafficLightColorInfo().Wavelength,-99);

            Assert.IsInstanceOfType(matchingEnums,typeof(IEnumerable));
            Assert.AreEqual(0,matchingEnums.Count());
        }

        [TestMethod]
        public void FindEnumInstances_StaticEnum_SingleMatch_Success() {
            // Static enums are searched the same way. The lambda names the property on
            // CodeTableInfoAttribute, while the info type argument is ICodeTableInfo.
            var matchingEnums = EnumMetadataHelper.FindEnumInstances<CbiType,ICodeTableInfo,string>(() => new CodeTableInfoAttribute().MappedCode,"NL");

            Assert.AreEqual(1,matchingEnums.Count());
            Assert.AreEqual(CbiType.NL,matchingEnums.First());
        }

        [TestMethod]
        public void FindEnumInstances_StaticEnum_MultipleMatch_Success() {
            var matchingEnums = EnumMetadataHelper.FindEnumInstances<HelpTopic,IHelpTopicInfo,bool>(() => new HelpTopicInfoAttribute().IsContentCrossCompany,true);

            // Three HelpTopic members are cross-company. Only positions 1 and 2 are checked:
            // AccountView, then LocationsView.
            Assert.AreEqual(3,matchingEnums.Count());
            Assert.AreEqual(HelpTopic.AccountView,  matchingEnums.ElementAt(1));
            Assert.AreEqual(HelpTopic.LocationsView,matchingEnums.ElementAt(2));
        }

        [TestMethod]
        public void FindEnumInstances_StaticEnum_NoMatch_GetBackEmptyEnumerable_Success() {
            var matchingEnums = EnumMetadataHelper.FindEnumInstances<HelpTopic,IHelpTopicInfo,string>(() => new HelpTopicInfoAttribute().SkinName,"BadData");

            Assert.IsInstanceOfType(matchingEnums,typeof(IEnumerable));
            Assert.AreEqual(0,matchingEnums.Count());
        }

        [TestMethod]
        public void ExtractEnumList_StaticEnum_Success() {

            // Because f is typed as Expression<Func<string>>, the new CodeTableInfoAttribute()
            // inside it becomes part of an expression tree passed to the helper and is not run by
            // the test.
            Expression<Func<string>> f = () => new CodeTableInfoAttribute().Description;
            // Without a member list, the result pairs members with their Description; UBI's entry
            // is expected to read "Unreported Business Interest".
            var eList = EnumMetadataHelper.ExtractEnumList<CbiType,ICodeTableInfo,string>(f);
            string              e   = eList.Where(kvp => kvp.Key == CbiType.UBI).Single().Value;

            Assert.AreEqual("Unreported Business Interest",e);
        }

        [TestMethod]
        public void ExtractEnumList_StaticEnum_FromMatchList_Success() {

            // false selects the HelpTopic members that are not cross-company. That sequence then
            // limits ExtractEnumList to those members only.
            var matchingEnums = EnumMetadataHelper.FindEnumInstances<HelpTopic,IHelpTopicInfo,bool>(() => new HelpTopicInfoAttribute().IsContentCrossCompany,false);
            var eList         = EnumMetadataHelper.ExtractEnumList<HelpTopic,IHelpTopicInfo,string>(() => new HelpTopicInfoAttribute().Id,matchingEnums);
            string              e   = eList.Where(kvp => kvp.Key == HelpTopic.EngineeringView).Single().Value;

            // Two members pass the filter, so eList holds 2 pairs; EngineeringView's Id is "101".
            Assert.AreEqual(2,eList.Count);
            // The extracted list keeps the order of the supplied members, with EngineeringView
            // first.
            Assert.AreEqual(HelpTopic.EngineeringView,eList.ElementAt(0).Key);
            Assert.AreEqual("101",e);
        }

        [TestMethod]
        public void ExtractEnumList_DynamicEnum_Success() {

            var eList = EnumMetadataHelper.ExtractEnumList<TrafficLightColor,ITrafficLightColorInfo,string>(() => new TrafficLightColorInfo().IntendedAction);
            string              e   = eList.Where(kvp => kvp.Key == TrafficLightColor.Green).Single().Value;

            Assert.AreEqual("Proceed",e);
        }

        [TestMethod]
        public void ExtractEnumList_DynamicEnum_FromMatchList_Success() {

            // IsColorBlind true leaves a single member, so the extracted list has one pair,
            // mapping Green to "Proceed".
            var matchingEnums = EnumMetadataHelper.FindEnumInstances<TrafficLightColor,ITrafficLightColorInfo,bool>(() => new TrafficLightColorInfo().IsColorBlind,true);
            var eList         = EnumMetadataHelper.ExtractEnumList<TrafficLightColor,ITrafficLightColorInfo,string>(() => new TrafficLightColorInfo().IntendedAction,matchingEnums);
            string              e   = eList.Where(kvp => kvp.Key == TrafficLightColor.Green).Single().Value;

            Assert.AreEqual(1,eList.Count);
            Assert.AreEqual(TrafficLightColor.Green,eList.ElementAt(0).Key);
            Assert.AreEqual("Proceed",e);
        }

        [TestMethod]
        public void EnumMetadataDemo_RunAll_PrintsResults() {
            // The original writer is saved so the finally block can restore it even if RunAll
            // throws, keeping later tests' console output out of this StringWriter.
            var consoleOut = Console.Out;
            var output     = new System.IO.StringWriter();
            Console.SetOut(output);
            try {
                Demo.EnumMetadataDemo.RunAll();
            } finally {
                Console.SetOut(consoleOut);
            }

            // Each Contains looks for one line written by RunAll. The text checks the same values
            // as earlier tests, such as GA's Description and HelpTopic Id 101.
            StringAssert.Contains(output.ToString(),"Result = Geographic Area");
            StringAssert.Contains(output.ToString(),"First Match = Red");
            StringAssert.Contains(output.ToString(),"Display Value of First Match = 101");
        }

        /// <summary>
        /// Holder for CbiType? and ClientStatus? values. Each test builds its own instance, so the
        /// filled and empty cases never share state.
        /// </summary>
        public class ClassWithNullableEnumProperty {
            private CbiType? _cbi;
            private ClientStatus? _clientStatus;

            public CbiType? Cbi          { get { return _cbi;           } set { _cbi           = value; } }
            public ClientStatus? ClientStatus { get { return _clientStatus;  } set { _clientStatus  = value; } }
        }
    }
}
