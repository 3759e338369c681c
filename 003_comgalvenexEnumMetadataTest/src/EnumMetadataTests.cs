/*
 * Exercises the enum-metadata extension methods with MSTest against sample enums in two modes. In
 * static mode each member carries its own metadata attribute. In dynamic mode a member carries an
 * EnumDynamicInfoAttribute whose Info string holds JSON. Strict reads (Info,
 * GetEnumInstanceAttribute) are expected to throw on null input, while lax reads (InfoLax,
 * GetEnumInstanceAttributeLax) return an object holding default property values for null or
 * out-of-range values. Both kinds still throw when the enum's specification is unusable.
 * FindEnumInstances picks the members whose selected metadata property equals a value, and its
 * result can feed ExtractEnumList, which pairs each member with another property. Each test builds
 * its own inputs and shares no state with the others.
 */
using com.galvenex.EnumMetadata.Core;
using com.galvenex.EnumMetadata.Core.Attributes;
using com.galvenex.EnumMetadata.Samples;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace com.galvenex.EnumMetadata.Test {

    /// <summary>Unit tests for the EnumMetadata</summary>
    [TestClass]
    public class EnumMetadataTests {

        #region Info Unit Tests

        /// <summary>
        /// Static mode with an interface type argument: the Description of CbiType.GA is read
        /// through ICodeTableInfo, so callers never name the attribute class.
        /// </summary>
        [TestMethod]
        public void Info_StaticEnum_Generic_Success() {
            // Arrange

            // Act
            string actual =
                CbiType.GA.Info<ICodeTableInfo>()
                    .Description;

            // Assert
            Assert.AreEqual(expected: "Geographic Area", actual: actual);
        }

        /// <summary>
        /// Info() takes no type argument, so the result type is fixed by the overload bound to
        /// HelpTopic. Its Id is a string, compared with "102".
        /// </summary>
        [TestMethod]
        public void Info_StaticEnum_StronglyTypedHelper_Success() {
            // Arrange

            // Act
            string actual =
                HelpTopic.ConstructionView
                    .Info()
                    .Id;

            // Assert
            Assert.AreEqual(expected: "102", actual: actual);
        }

        /// <summary>
        /// The specification names the mode, then the attribute to look up on each member, then the
        /// output type. Here the output type is an interface rather than the attribute class
        /// itself, which is the case the test below checks.
        /// </summary>
        [EnumInfoSpecification(InfoModeOptions.Static, typeof(CodeTableInfoAttribute), typeof(ICodeTableInfo))]
        public enum CodeTableByInterface {
            /// <summary>
            /// MappedId equals the member's underlying value 1. The test reads Description through
            /// the interface and MappedCode through the attribute class.
            /// </summary>
            [CodeTableInfo(MappedId = 1, MappedCode = "LO", Description = "Location")]
            LO = 1
        }

        /// <summary>
        /// Both reads target the same member, so a failure here points at one path: the first line
        /// exercises the strict path and the second the lax path.
        /// </summary>
        [TestMethod]
        public void Info_StaticEnum_OutputTypeIsInterface_Success() {
            // Strict and lax reads find the member's attribute by MetadataAttributeType, not by
            // the OutputType interface.
            Assert.AreEqual(expected: "Location", actual: CodeTableByInterface.LO.Info<ICodeTableInfo>().Description);
            // The lax read takes the concrete attribute class as its type argument instead of the
            // interface named in the specification, and still finds the member's data.
            Assert.AreEqual(expected: "LO", actual: CodeTableByInterface.LO.InfoLax<CodeTableInfoAttribute>().MappedCode);
        }

        /// <summary>
        /// Dynamic mode: Yellow's Wavelength comes from the JSON metadata on the member and arrives
        /// as an int (570), so values are typed by the output interface rather than left as text.
        /// </summary>
        [TestMethod]
        public void Info_DynamicEnum_Generic_Success() {
            // Arrange

            // Act
            int actual =
                TrafficLightColor.Yellow
                    .Info<ITrafficLightColorInfo>()
                    .Wavelength;

            // Assert
            Assert.AreEqual(expected: 570, actual: actual);
        }

        /// <summary>
        /// NTSBRegulations is an array in the metadata. Index 1 is its second element, expected to
        /// be 8, so nested arrays are filled when the metadata is read.
        /// </summary>
        [TestMethod]
        public void Info_DynamicEnum_Generic_ChildArray_Success() {
            // Arrange

            // Act
            int actual =
                TrafficLightColor.Yellow
                    .Info<ITrafficLightColorInfo>()
                    .NTSBRegulations[1];

            // Assert
            Assert.AreEqual(expected: 8, actual: actual);
        }

        /// <summary>
        /// Example is a nested object in Green's metadata. Its Id of 103 shows that child objects
        /// are built as well, not just top-level values.
        /// </summary>
        [TestMethod]
        public void Info_DynamicEnum_Generic_ChildObject_Success() {
            // Arrange

            // Act
            int actual =
                TrafficLightColor.Green
                    .Info<ITrafficLightColorInfo>()
                    .Example
                    .Id;

            // Assert
            Assert.AreEqual(expected: 103, actual: actual);
        }

        /// <summary>
        /// The Description "Active Status" is the same text held in the raw JSON asserted by the
        /// GetEnumInstanceAttribute dynamic tests.
        /// </summary>
        [TestMethod]
        public void Info_DynamicEnum_StronglyTypedHelper_Success() {
            // Arrange

            // Act
            string actual =
                ClientStatus.Active
                    .Info()
                    .Description;

            // Assert
            Assert.AreEqual(expected: "Active Status", actual: actual);
        }

        /// <summary>
        /// An enum without an EnumInfoSpecification is expected to raise InvalidOperationException.
        /// The trailing .Code only gives the lambda a value to return.
        /// </summary>
        [TestMethod]
        public void Info_EnumInfoSpecificationMissing_Failure() {
            // Arrange And Act
            Assert.ThrowsException<InvalidOperationException>(() => MissingEnumInfoSpecification.Value1.Info<IClientStatusInfo>().Code);
        }

        /// <summary>
        /// Specification problems such as an absent MetadataAttributeType are expected as
        /// ArgumentException. Only an absent specification (above) or an absent dynamic attribute
        /// (below) is expected as InvalidOperationException.
        /// </summary>
        [TestMethod]
        public void Info_MissingMetadataAttributeTypeProperty_Failure() {
            // Arrange And Act
            Assert.ThrowsException<ArgumentException>(() => MissingMetadatAttributeTypeProperty.Value1.Info<IClientStatusInfo>().Code);
        }

        /// <summary>
        /// An absent OutputType in the specification is grouped with the other specification
        /// problems and expected as ArgumentException.
        /// </summary>
        [TestMethod]
        public void Info_MissingOutputTypeProperty_Failure() {
            // Arrange And Act
            Assert.ThrowsException<ArgumentException>(() => MissingOutputTypeProperty.Value1.Info<IClientStatusInfo>().Code);
        }

        /// <summary>
        /// A null receiver makes the strict read throw ArgumentException. The lax read of the same
        /// input succeeds and returns defaults (see InfoLax_NullEnumInstance_Success).
        /// </summary>
        [TestMethod]
        public void Info_NullEnumInstance_Failure() {
            // Arrange And Act
            Assert.ThrowsException<ArgumentException>(() => {
                // Declared as System.Enum because a specific enum type cannot hold null. The call
                // below still compiles, so Info accepts Enum-typed receivers.
                Enum target = null;
                // Assigning to junk only makes the call a statement inside the block lambda; the
                // value is never used.
                string junk = target.Info<IClientStatusInfo>().Description;
            });
        }

        /// <summary>
        /// An unrecognized InfoModeOptions value is treated as a specification problem and expected
        /// as ArgumentException.
        /// </summary>
        [TestMethod]
        public void Info_InvalidInfoMode_Failure() {
            // Arrange And Act
            Assert.ThrowsException<ArgumentException>(() => InvalidInfoMode.Value1.Info<IClientStatusInfo>().Code);
        }

        /// <summary>
        /// A dynamic-mode member lacking its EnumDynamicInfoAttribute is expected as
        /// InvalidOperationException, the same exception as an absent specification.
        /// </summary>
        [TestMethod]
        public void Info_MissingDynamicInfoAttribute_Failure() {
            // Arrange And Act
            Assert.ThrowsException<InvalidOperationException>(() => MissingDynamicInfo.Value1.Info<IClientStatusInfo>().Code);
        }

        #endregion Info Unit Tests

        #region InfoLax Unit Tests

        /// <summary>
        /// The lax read takes the attribute class directly and returns the same Description as the
        /// strict interface read of CbiType.GA.
        /// </summary>
        [TestMethod]
        public void InfoLax_StaticEnum_Generic_Success() {
            // Arrange

            // Act
            string actual =
                CbiType.GA.InfoLax<CodeTableInfoAttribute>()
                    .Description;

            // Assert
            Assert.AreEqual(expected: "Geographic Area", actual: actual);
        }

        /// <summary>
        /// The no-type-argument lax overload for HelpTopic returns the same Id as the strict
        /// helper.
        /// </summary>
        [TestMethod]
        public void InfoLax_StaticEnum_StronglyTypedHelper_Success() {
            // Arrange

            // Act
            string actual =
                HelpTopic.ConstructionView
                    .InfoLax()
                    .Id;

            // Assert
            Assert.AreEqual(expected: "102", actual: actual);
        }

        /// <summary>
        /// Lax reads of the dynamic enum pass the concrete TrafficLightColorInfo where strict reads
        /// pass ITrafficLightColorInfo. The expected values are identical.
        /// </summary>
        [TestMethod]
        public void InfoLax_DynamicEnum_Generic_Success() {
            // Arrange

            // Act
            int actual =
                TrafficLightColor.Yellow
                    .InfoLax<TrafficLightColorInfo>()
                    .Wavelength;

            // Assert
            Assert.AreEqual(expected: 570, actual: actual);
        }

        /// <summary>
        /// Same array element as the strict test: index 1 of NTSBRegulations is 8.
        /// </summary>
        [TestMethod]
        public void InfoLax_DynamicEnum_Generic_ChildArray_Success() {
            // Arrange

            // Act
            int actual =
                TrafficLightColor.Yellow
                    .InfoLax<TrafficLightColorInfo>()
                    .NTSBRegulations[1];

            // Assert
            Assert.AreEqual(expected: 8, actual: actual);
        }

        /// <summary>
        /// Same nested object as the strict test: Green's Example.Id is 103.
        /// </summary>
        [TestMethod]
        public void InfoLax_DynamicEnum_Generic_ChildObject_Success() {
            // Arrange

            // Act
            int actual =
                TrafficLightColor.Green
                    .InfoLax<TrafficLightColorInfo>()
                    .Example
                    .Id;

            // Assert
            Assert.AreEqual(expected: 103, actual: actual);
        }

        /// <summary>
        /// The no-type-argument lax overload for ClientStatus gives the same Description as Info().
        /// </summary>
        [TestMethod]
        public void InfoLax_DynamicEnum_StronglyTypedHelper_Success() {
            // Arrange

            // Act
            string actual =
                ClientStatus.Active
                    .InfoLax()
                    .Description;

            // Assert
            Assert.AreEqual(expected: "Active Status", actual: actual);
        }

        /// <summary>
        /// Leniency covers values, not configuration: the lax read still throws
        /// InvalidOperationException for an enum lacking its specification.
        /// </summary>
        [TestMethod]
        public void InfoLax_EnumInfoSpecificationMissing_Failure() {
            // Arrange And Act
            Assert.ThrowsException<InvalidOperationException>(() => MissingEnumInfoSpecification.Value1.InfoLax<ClientStatusInfo>().Code);
        }

        /// <summary>
        /// As with the strict read, a specification lacking MetadataAttributeType is expected as
        /// ArgumentException under the lax read too.
        /// </summary>
        [TestMethod]
        public void InfoLax_MissingMetadataAttributeTypeProperty_Failure() {
            // Arrange And Act
            Assert.ThrowsException<ArgumentException>(() => MissingMetadatAttributeTypeProperty.Value1.InfoLax<ClientStatusInfo>().Code);
        }

        /// <summary>
        /// A null receiver yields an instance rather than null, since Id and Description are read
        /// without error. Its properties hold type defaults: 0 for Id and null for Description.
        /// </summary>
        [TestMethod]
        public void InfoLax_NullEnumInstance_Success() {
            // Arrange
            Enum sut = null;

            // Act
            ClientStatusInfo actual =
                sut.InfoLax<ClientStatusInfo>();

            // Assert
            Assert.AreEqual(expected: 0, actual: actual.Id);
            Assert.AreEqual(expected: null, actual: actual.Description);
        }

        /// <summary>
        /// A value with no metadata makes the lax read return an attribute instance whose
        /// properties are defaults: MappedId 0 and MappedCode null.
        /// </summary>
        [TestMethod]
        public void InfoLax_Static_BadEnumValue_Success() {
            // Arrange
            CbiType sut = EnumMetadataHelper.GetEnumInstance<CbiType>(999);

            // Act
            CodeTableInfoAttribute actual =
                 sut.InfoLax<CodeTableInfoAttribute>();

            // Assert
            Assert.AreEqual(actual.MappedId, 0);
            Assert.AreEqual(actual.MappedCode, null);
        }

        /// <summary>
        /// The dynamic counterpart: the lax read of an unmatched value returns a ClientStatusInfo
        /// whose Code is null.
        /// </summary>
        [TestMethod]
        public void InfoLaxLax_Dynamic_BadEnumValue_Success() {
            // Arrange
            ClientStatus sut = EnumMetadataHelper.GetEnumInstance<ClientStatus>(999);

            // Act
            ClientStatusInfo actual =
                sut.InfoLax<ClientStatusInfo>();

            // Assert
            Assert.AreEqual(actual.Code, null);
        }

        /// <summary>
        /// A specification lacking OutputType still throws ArgumentException under the lax read.
        /// </summary>
        [TestMethod]
        public void InfoLax_MissingOutputTypeProperty_Failure() {
            // Arrange And Act
            Assert.ThrowsException<ArgumentException>(() => MissingOutputTypeProperty.Value1.InfoLax<ClientStatusInfo>().Code);
        }

        /// <summary>
        /// An invalid mode still throws ArgumentException under the lax read.
        /// </summary>
        [TestMethod]
        public void InfoLax_InvalidInfoMode_Failure() {
            // Arrange And Act
            Assert.ThrowsException<ArgumentException>(() => InvalidInfoMode.Value1.InfoLax<ClientStatusInfo>().Code);
        }

        /// <summary>
        /// A dynamic member lacking its attribute still throws InvalidOperationException under the
        /// lax read.
        /// </summary>
        [TestMethod]
        public void InfoLax_MissingDynamicInfoAttribute_Failure() {
            // Arrange And Act
            Assert.ThrowsException<InvalidOperationException>(() => MissingDynamicInfo.Value1.InfoLax<ClientStatusInfo>().Code);
        }

        #endregion InfoLax Unit Tests

        #region GetEnumInstanceAttribute Unit Tests

        /// <summary>
        /// GetEnumInstanceAttribute returns an untyped result that the caller casts. UBI's MappedId
        /// of 8 matches its underlying value, since GetEnumInstance&lt;CbiType&gt;(8) yields UBI in
        /// GetEnumInstance_Int_Success.
        /// </summary>
        [TestMethod]
        public void GetEnumInstanceAttribute_Static_FullInputs_Success() {
            // Arrange
            CbiType target = CbiType.UBI;

            // Act
            ICodeTableInfo actual = (ICodeTableInfo)target.GetEnumInstanceAttribute(typeof(CodeTableInfoAttribute));

            // Assert
            Assert.AreEqual(actual.MappedId, 8);
        }

        /// <summary>
        /// The method also binds on a CbiType? receiver. When the nullable holds a value, the
        /// result equals the non-nullable read.
        /// </summary>
        [TestMethod]
        public void GetEnumInstanceAttribute_Static_FilledNullable_Success() {
            // Arrange
            var input = new ClassWithNullableEnumProperty { Cbi = CbiType.UBI };

            // Act
            ICodeTableInfo actual = (ICodeTableInfo)input.Cbi.GetEnumInstanceAttribute(typeof(CodeTableInfoAttribute));

            // Assert
            Assert.AreEqual(actual.MappedId, 8);
        }

        /// <summary>
        /// An empty CbiType? makes the strict method throw ArgumentException.
        /// </summary>
        [TestMethod]
        public void GetEnumInstanceAttribute_Static_EmptyNullable_Failure() {
            // Arrange And Act And Assert
            Assert.ThrowsException<ArgumentException>(() => {
                var input = new ClassWithNullableEnumProperty { Cbi = null };
                // Converting an empty CbiType? to a reference type gives null, so this reaches the
                // same null-receiver path as the Info tests.
                ICodeTableInfo actual = (ICodeTableInfo)input.Cbi.GetEnumInstanceAttribute(typeof(CodeTableInfoAttribute));
            });
        }

        /// <summary>
        /// Passing null as the sought attribute type is rejected with ArgumentException. The lax
        /// variant below does the same.
        /// </summary>
        [TestMethod]
        public void GetEnumInstanceAttribute_Static_NoSoughtType_Failure() {
            // Arrange And Act And Assert
            Assert.ThrowsException<ArgumentException>(() => {
                var input = new ClassWithNullableEnumProperty { Cbi = CbiType.UBI };
                ICodeTableInfo actual = (ICodeTableInfo)input.Cbi.GetEnumInstanceAttribute(null);
            });
        }

        /// <summary>
        /// Asking for EnumDynamicInfoAttribute returns the raw attribute, whose Info string is
        /// compared unparsed. Its Id, Code, Description and IsMapped values feed Info() and the
        /// IsMapped search in FindEnumInstances.
        /// </summary>
        [TestMethod]
        public void GetEnumInstanceAttribute_Dynamic_FullInputs_Success() {
            // Arrange
            ClientStatus target = ClientStatus.Active;

            // Act
            EnumDynamicInfoAttribute actual =
                (EnumDynamicInfoAttribute)target.GetEnumInstanceAttribute(typeof(EnumDynamicInfoAttribute));

            // Assert
            Assert.AreEqual(actual.Info, "{\"Id\": 11, \"Code\":\"A\", \"Description\":\"Active Status\", \"IsMapped\": true}");
        }

        /// <summary>
        /// A filled ClientStatus? returns the same raw JSON as the non-nullable receiver.
        /// </summary>
        [TestMethod]
        public void GetEnumInstanceAttribute_Dynamic_FilledNullable_Success() {
            // Arrange
            var input = new ClassWithNullableEnumProperty { ClientStatus = ClientStatus.Active };

            // Act
            EnumDynamicInfoAttribute actual =
                (EnumDynamicInfoAttribute)input.ClientStatus.GetEnumInstanceAttribute(typeof(EnumDynamicInfoAttribute));

            // Assert
            Assert.AreEqual(actual.Info, "{\"Id\": 11, \"Code\":\"A\", \"Description\":\"Active Status\", \"IsMapped\": true}");
        }

        /// <summary>
        /// An empty ClientStatus? makes the strict method throw ArgumentException.
        /// </summary>
        [TestMethod]
        public void GetEnumInstanceAttribute_Dynamic_EmptyNullable_Failure() {
            // Arrange And Act And Assert
            Assert.ThrowsException<ArgumentException>(() => {
                var input = new ClassWithNullableEnumProperty { ClientStatus = null };
                EnumDynamicInfoAttribute actual =
                    (EnumDynamicInfoAttribute)input.ClientStatus.GetEnumInstanceAttribute(typeof(EnumDynamicInfoAttribute));
            });
        }

        /// <summary>
        /// A null sought type is rejected with ArgumentException for dynamic enums as well.
        /// </summary>
        [TestMethod]
        public void GetEnumInstanceAttribute_Dynamic_NoSoughtType_Failure() {
            // Arrange And Act And Assert
            Assert.ThrowsException<ArgumentException>(() => {
                var input = new ClassWithNullableEnumProperty { ClientStatus = ClientStatus.Active };
                EnumDynamicInfoAttribute actual =
                    (EnumDynamicInfoAttribute)input.ClientStatus.GetEnumInstanceAttribute(null);
            });
        }

        #endregion GetEnumInstanceAttribute Unit Tests

        #region GetEnumInstanceAttributeLax Unit Tests

        /// <summary>
        /// With a valid value the lax method returns the same attribute as the strict one, MappedId
        /// 8.
        /// </summary>
        [TestMethod]
        public void GetEnumInstanceAttributeLax_Static_FullInputs_Success() {
            // Arrange
            CbiType target = CbiType.UBI;

            // Act
            ICodeTableInfo actual = (ICodeTableInfo)target.GetEnumInstanceAttributeLax(typeof(CodeTableInfoAttribute));

            // Assert
            Assert.AreEqual(actual.MappedId, 8);
        }

        /// <summary>
        /// A filled nullable behaves the same under the lax method.
        /// </summary>
        [TestMethod]
        public void GetEnumInstanceAttributeLax_Static_FilledNullable_Success() {
            // Arrange
            var input = new ClassWithNullableEnumProperty { Cbi = CbiType.UBI };

            // Act
            ICodeTableInfo actual = (ICodeTableInfo)input.Cbi.GetEnumInstanceAttributeLax(typeof(CodeTableInfoAttribute));

            // Assert
            Assert.AreEqual(actual.MappedId, 8);
        }

        /// <summary>
        /// An empty nullable gives an instance whose MappedId is 0 and MappedCode is null. The cast
        /// to ICodeTableInfo succeeds, so the returned default object implements the interface.
        /// </summary>
        [TestMethod]
        public void GetEnumInstanceAttributeLax_Static_EmptyNullable_Success() {
            // Arrange
            var input = new ClassWithNullableEnumProperty { Cbi = null };

            // Act
            ICodeTableInfo actual = (ICodeTableInfo)input.Cbi.GetEnumInstanceAttributeLax(typeof(CodeTableInfoAttribute));

            // Assert
            Assert.AreEqual(actual.MappedId, 0);
            Assert.AreEqual(actual.MappedCode, null);
        }

        /// <summary>
        /// An unmatched value gives the same defaults as an empty nullable.
        /// </summary>
        [TestMethod]
        public void GetEnumInstanceAttributeLax_Static_BadEnumValue_Success() {
            // Arrange
            CbiType crazyValue = EnumMetadataHelper.GetEnumInstance<CbiType>(999);
            // Stored in the nullable, the value is present (HasValue is true), unlike the empty
            // case above. Both still end in defaults.
            var input = new ClassWithNullableEnumProperty { Cbi = crazyValue };

            // Act
            ICodeTableInfo actual = (ICodeTableInfo)input.Cbi.GetEnumInstanceAttributeLax(typeof(CodeTableInfoAttribute));

            // Assert
            Assert.AreEqual(actual.MappedId, 0);
            Assert.AreEqual(actual.MappedCode, null);
        }

        /// <summary>
        /// Leniency does not extend to the sought type: null is still rejected with
        /// ArgumentException.
        /// </summary>
        [TestMethod]
        public void GetEnumInstanceAttributeLax_Static_NoSoughtType_Failure() {
            // Arrange And Act And Assert
            Assert.ThrowsException<ArgumentException>(() => {
                var input = new ClassWithNullableEnumProperty { Cbi = CbiType.UBI };
                ICodeTableInfo actual = (ICodeTableInfo)input.Cbi.GetEnumInstanceAttributeLax(null);
            });
        }

        /// <summary>
        /// For a valid dynamic member the lax method returns the same raw JSON as the strict one.
        /// </summary>
        [TestMethod]
        public void GetEnumInstanceAttributeLax_Dynamic_FullInputs_Success() {
            // Arrange
            ClientStatus target = ClientStatus.Active;

            // Act
            EnumDynamicInfoAttribute actual =
                (EnumDynamicInfoAttribute)target.GetEnumInstanceAttributeLax(typeof(EnumDynamicInfoAttribute));

            // Assert
            Assert.AreEqual(actual.Info, "{\"Id\": 11, \"Code\":\"A\", \"Description\":\"Active Status\", \"IsMapped\": true}");
        }

        /// <summary>
        /// A filled ClientStatus? returns the raw JSON under the lax method too.
        /// </summary>
        [TestMethod]
        public void GetEnumInstanceAttributeLax_Dynamic_FilledNullable_Success() {
            // Arrange
            var input = new ClassWithNullableEnumProperty { ClientStatus = ClientStatus.Active };

            // Act
            EnumDynamicInfoAttribute actual =
                (EnumDynamicInfoAttribute)input.ClientStatus.GetEnumInstanceAttributeLax(typeof(EnumDynamicInfoAttribute));

            // Assert
            Assert.AreEqual(actual.Info, "{\"Id\": 11, \"Code\":\"A\", \"Description\":\"Active Status\", \"IsMapped\": true}");
        }

        /// <summary>
        /// An empty nullable yields an EnumDynamicInfoAttribute whose Info is null, not a null
        /// reference, so reading actual.Info does not throw.
        /// </summary>
        [TestMethod]
        public void GetEnumInstanceAttributeLax_Dynamic_EmptyNullable_Success() {
            // Arrange
            var input = new ClassWithNullableEnumProperty { ClientStatus = null };

            // Act
            EnumDynamicInfoAttribute actual =
                (EnumDynamicInfoAttribute)input.ClientStatus.GetEnumInstanceAttributeLax(typeof(EnumDynamicInfoAttribute));

            // Assert
            Assert.AreEqual(actual.Info, null);
        }

        /// <summary>
        /// An unmatched dynamic value also yields an attribute with Info null.
        /// </summary>
        [TestMethod]
        public void GetEnumInstanceAttributeLax_Dynamic_BadEnumValue_Success() {
            // Arrange
            ClientStatus crazyValue = EnumMetadataHelper.GetEnumInstance<ClientStatus>(999);
            var input = new ClassWithNullableEnumProperty { ClientStatus = crazyValue };

            // Act
            EnumDynamicInfoAttribute actual =
                (EnumDynamicInfoAttribute)input.ClientStatus.GetEnumInstanceAttributeLax(typeof(EnumDynamicInfoAttribute));

            // Assert
            Assert.AreEqual(actual.Info, null);
        }

        /// <summary>
        /// A null sought type throws ArgumentException for dynamic enums under the lax method.
        /// </summary>
        [TestMethod]
        public void GetEnumInstanceAttributeLax_Dynamic_NoSoughtType_Failure() {
            // Arrange And Act And Assert
            Assert.ThrowsException<ArgumentException>(() => {
                var input = new ClassWithNullableEnumProperty { ClientStatus = ClientStatus.Active };
                EnumDynamicInfoAttribute actual =
                    (EnumDynamicInfoAttribute)input.ClientStatus.GetEnumInstanceAttributeLax(null);
            });
        }

        #endregion GetEnumInstanceAttributeLax Unit Tests

        #region GetEnumInstance Unit Tests

        /// <summary>
        /// An int is mapped to the member with that underlying value: 8 gives CbiType.UBI.
        /// </summary>
        [TestMethod]
        public void GetEnumInstance_Int_Success() {
            // Arrange And Act
            Assert.AreEqual(expected: CbiType.UBI, actual: EnumMetadataHelper.GetEnumInstance<CbiType>(8));
        }

        /// <summary>
        /// An int matching no member does not throw. It returns InvalidEnumValueReplacementValue
        /// cast to the enum.
        /// </summary>
        [TestMethod]
        public void GetEnumInstance_BadInt_Failure() {
            // Arrange And Act
            CbiType actual = EnumMetadataHelper.GetEnumInstance<CbiType>(1000);
            // The expected value is built by the same cast, so the test holds whatever number the
            // constant carries.
            Assert.AreEqual(expected: (CbiType)EnumMetadataHelper.InvalidEnumValueReplacementValue, actual: actual);
        }

        /// <summary>
        /// Strings are matched against member names: "Green" gives TrafficLightColor.Green.
        /// </summary>
        [TestMethod]
        public void GetEnumInstance_String_Success() {
            // Arrange And Act
            Assert.AreEqual(expected: TrafficLightColor.Green, actual: EnumMetadataHelper.GetEnumInstance<TrafficLightColor>("Green"));
        }

        /// <summary>
        /// An unknown name falls back to the same replacement value used for unmatched ints.
        /// </summary>
        [TestMethod]
        public void GetEnumInstance_BadString_Failure() {
            // Arrange And Act
            Assert.AreEqual(expected: (TrafficLightColor)EnumMetadataHelper.InvalidEnumValueReplacementValue, actual: EnumMetadataHelper.GetEnumInstance<TrafficLightColor>("BadInput"));
        }

        #endregion GetEnumInstance Unit Tests

        #region FindEnumInstances Unit Tests

        /// <summary>
        /// The selector's body names the Wavelength property. FindEnumInstances compares each
        /// member's Wavelength with 650, and only Red matches.
        /// </summary>
        [TestMethod]
        public void FindEnumInstances_DynamicEnum_SingleMatch_Success() {
            // Arrange
            Expression<Func<int>> wavelengthSelector =
                () => new TrafficLightColorInfo().Wavelength;

            // Act
            IEnumerable<TrafficLightColor> actual =
                EnumMetadataHelper.FindEnumInstances<TrafficLightColor, ITrafficLightColorInfo, int>(wavelengthSelector, 650);

            // Assert
            Assert.AreEqual(expected: 1, actual: actual.Count());
            Assert.AreEqual(expected: TrafficLightColor.Red, actual: actual.First());
        }

        /// <summary>
        /// IsMapped is true in the JSON of two ClientStatus members, expected in the order Active
        /// then Inactive.
        /// </summary>
        [TestMethod]
        public void FindEnumInstances_DynamicEnum_MultipleMatch_Success() {
            // Arrange
            Expression<Func<bool>> wavelengthSelector =
                () => new ClientStatusInfo().IsMapped;

            // Act
            IEnumerable<ClientStatus> actual =
                EnumMetadataHelper.FindEnumInstances<ClientStatus, IClientStatusInfo, bool>(wavelengthSelector, true);

            // Assert
            Assert.AreEqual(expected: 2, actual: actual.Count());
            Assert.AreEqual(expected: ClientStatus.Active, actual: actual.ElementAt(0));
            Assert.AreEqual(expected: ClientStatus.Inactive, actual: actual.ElementAt(1));
        }

        /// <summary>
        /// A value no member holds (-99) yields an empty, non-null sequence, so callers can
        /// enumerate without a null check.
        /// </summary>
        [TestMethod]
        public void FindEnumInstances_DynamicEnum_NoMatch_GetBackEmptyEnumerable_Success() {
            // Arrange
            Expression<Func<int>> wavelengthSelector =
                () => new TrafficLightColorInfo().Wavelength;

            // Act
            IEnumerable<TrafficLightColor> actual =
                EnumMetadataHelper.FindEnumInstances<TrafficLightColor, ITrafficLightColorInfo, int>(wavelengthSelector, -99);

            // Assert
            Assert.IsInstanceOfType(actual, typeof(IEnumerable));
            Assert.AreEqual(expected: 0, actual: actual.Count());
        }

        /// <summary>
        /// For static enums the selector can name a property on the attribute class while the type
        /// argument is ICodeTableInfo. The code "NL" matches only CbiType.NL.
        /// </summary>
        [TestMethod]
        public void FindEnumInstances_StaticEnum_SingleMatch_Success() {
            // Arrange
            Expression<Func<string>> mappedCodeSelector =
                () => new CodeTableInfoAttribute().MappedCode;

            // Act
            IEnumerable<CbiType> actual =
                EnumMetadataHelper.FindEnumInstances<CbiType, ICodeTableInfo, string>(mappedCodeSelector, "NL");

            // Assert
            Assert.AreEqual(expected: 1, actual: actual.Count());
            Assert.AreEqual(expected: CbiType.NL, actual: actual.First());
        }

        /// <summary>
        /// Three HelpTopic members are cross-company; only the second and third positions are
        /// checked, as AccountView and LocationsView.
        /// </summary>
        [TestMethod]
        public void FindEnumInstances_StaticEnum_MultipleMatch_Success() {
            // Arrange
            Expression<Func<bool>> isContentCrossCompanySelector =
                () => new HelpTopicInfoAttribute().IsContentCrossCompany;

            // Act
            IEnumerable<HelpTopic> actual =
                EnumMetadataHelper.FindEnumInstances<HelpTopic, IHelpTopicInfo, bool>(isContentCrossCompanySelector, true);

            // Assert
            Assert.AreEqual(expected: 3, actual: actual.Count());
            Assert.AreEqual(expected: HelpTopic.AccountView, actual: actual.ElementAt(1));
            Assert.AreEqual(expected: HelpTopic.LocationsView, actual: actual.ElementAt(2));
        }

        /// <summary>
        /// No member has the skin name "BadData", so the result is empty but still enumerable.
        /// </summary>
        [TestMethod]
        public void FindEnumInstances_StaticEnum_NoMatch_GetBackEmptyEnumerable_Success() {
            // Arrange
            Expression<Func<string>> skinNameSelector =
                () => new HelpTopicInfoAttribute().SkinName;

            // Act
            IEnumerable<HelpTopic> actual =
                EnumMetadataHelper.FindEnumInstances<HelpTopic, IHelpTopicInfo, string>(skinNameSelector, "BadData");

            // Assert
            Assert.IsInstanceOfType(actual, typeof(IEnumerable));
            Assert.AreEqual(expected: 0, actual: actual.Count());
        }

        #endregion FindEnumInstances Unit Tests

        #region ExtractEnumList Unit Tests

        /// <summary>
        /// Called without a member list, ExtractEnumList pairs each member with its selected
        /// Description, so UBI maps to "Unreported Business Interest".
        /// </summary>
        [TestMethod]
        public void ExtractEnumList_StaticEnum_Success() {
            // Arrange
            Expression<Func<string>> descriptionSelector =
                () => new CodeTableInfoAttribute().Description;

            // Act
            var actual = descriptionSelector.ExtractEnumList<CbiType, ICodeTableInfo, string>();

            // Assert
            string value =
                actual.Single(kvp => kvp.Key == CbiType.UBI)
                    .Value;

            Assert.AreEqual(expected: "Unreported Business Interest", actual: value);
        }

        /// <summary>
        /// This test chains the two steps: first keep the topics whose IsContentCrossCompany is
        /// false, then pair only those topics with their Id.
        /// </summary>
        [TestMethod]
        public void ExtractEnumList_StaticEnum_FromMatchList_Success() {
            // Arrange
            Expression<Func<bool>> isContentCrossCompanySelector =
                () => new HelpTopicInfoAttribute().IsContentCrossCompany;

            // The same FindEnumInstances, called here as an extension on the selector with just
            // the value to match.
            IEnumerable<HelpTopic> sut = isContentCrossCompanySelector.FindEnumInstances<HelpTopic, IHelpTopicInfo, bool>(false);

            Expression<Func<string>> idSelector =
                () => new HelpTopicInfoAttribute().Id;

            // Act
            List<KeyValuePair<HelpTopic, string>> actual = idSelector.ExtractEnumList<HelpTopic, IHelpTopicInfo, string>(sut);

            // Assert
            string value =
                actual.Single(kvp => kvp.Key == HelpTopic.EngineeringView)
                    .Value;

            // A count of 2 means the list follows sut rather than every HelpTopic member, and
            // EngineeringView comes first with Id "101".
            Assert.AreEqual(expected: 2, actual: actual.Count);
            Assert.AreEqual(expected: HelpTopic.EngineeringView, actual: actual.ElementAt(0).Key);
            Assert.AreEqual(expected: "101", actual: value);
        }

        /// <summary>
        /// For dynamic enums the selected IntendedAction comes from JSON: Green maps to "Proceed".
        /// </summary>
        [TestMethod]
        public void ExtractEnumList_DynamicEnum_Success() {
            // Arrange
            Expression<Func<string>> intendedActionSelector =
                () => new TrafficLightColorInfo().IntendedAction;

            // Act
            var actual = intendedActionSelector.ExtractEnumList<TrafficLightColor, ITrafficLightColorInfo, string>();

            // Assert
            string value =
                actual.Single(kvp => kvp.Key == TrafficLightColor.Green)
                    .Value;

            Assert.AreEqual(expected: "Proceed", actual: value);
        }

        [TestMethod]
        public void ExtractEnumList_DynamicEnum_FromMatchList_Success() {
            // Arrange
            Expression<Func<bool>> isColorBlindSelector =
                () => new TrafficLightColorInfo().IsColorBlind;

            // valueToMatch is named at the call to mark it as the value compared with the selected
            // member, not a flag on the search.
            IEnumerable<TrafficLightColor> sut =
                EnumMetadataHelper.FindEnumInstances<TrafficLightColor, ITrafficLightColorInfo, bool>(
                isColorBlindSelector, valueToMatch: true);

            // The extraction selector differs from the filter selector. Members are filtered by
            // IsColorBlind, then paired with IntendedAction.
            Expression<Func<string>> intendedActionSelector =
                () => new TrafficLightColorInfo().IntendedAction;

            // Act
            List<KeyValuePair<TrafficLightColor, string>> actual =
                EnumMetadataHelper.ExtractEnumList<TrafficLightColor, ITrafficLightColorInfo, string>(intendedActionSelector, sut);

            // Assert
            string value =
                actual.Single(kvp => kvp.Key == TrafficLightColor.Green)
                    .Value;

            // Only Green is color-blind true, so the list has one entry whose value is "Proceed".
            Assert.AreEqual(expected: 1, actual: actual.Count);
            Assert.AreEqual(expected: TrafficLightColor.Green, actual: actual.ElementAt(0).Key);
            Assert.AreEqual(expected: "Proceed", actual: value);
        }

        #endregion ExtractEnumList Unit Tests

        #region Demo Page Unit Tests

        /// <summary>
        /// RunAll writes its results into the TextBlock's Text. The checked fragments match values
        /// asserted by earlier tests: GA's Description, ConstructionView's Id and Red as the sole
        /// match.
        /// </summary>
        [TestMethod]
        public void EnumMetadataDemo_RunAll_FillsTextBlock_Success() {
            // Arrange
            var textBlock = new Windows.UI.Xaml.Controls.TextBlock();

            // Act
            new Demo.EnumMetadataDemo(textBlock).RunAll();

            // Assert
            StringAssert.Contains(textBlock.Text, "Result = Geographic Area");
            StringAssert.Contains(textBlock.Text, "Result = 102");
            StringAssert.Contains(textBlock.Text, "First Match = Red");
        }

        #endregion Demo Page Unit Tests

        /// <summary>
        /// Holds nullable enum properties so the tests can pass both empty and filled CbiType? and
        /// ClientStatus? receivers to the attribute methods.
        /// </summary>
        public class ClassWithNullableEnumProperty {
            public CbiType? Cbi { get; set; }
            /// <summary>
            /// The property shares its name with its type. C# resolves ClientStatus? here as the
            /// enum type, and object initializers such as { ClientStatus = ... } set the property.
            /// </summary>
            public ClientStatus? ClientStatus { get; set; }
        }
    }   // End of class
}   // End of namespace
