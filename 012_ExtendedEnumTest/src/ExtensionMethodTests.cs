using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using com.galvenex.ExtendedEnum;
using com.galvenex.EnumMetadata.Samples;

namespace ExtendedEnumTest
{
    /// <summary>
    /// This class tests the static extension methods defined in the EnumExtensions class.
    /// All static extension methods defined in that class can be exercised by manipulations
    /// on CbiType (a static enum), HelpTopic (another static enum), TrafficLightColor (a 
    /// dynamic enum), and ClientStatus (another dynamic enum).
    /// </summary>
    [TestClass]
    public class ExtensionMethodTests
    {
        #region Tests for the Info extension method
        [TestMethod]
        public void Info_StaticEnum_Generic_Success()
        {
            // The generic form needs the metadata interface stated explicitly; the parameterless
            // Info() form below relies on a per-enum helper instead.
            string cbiTypeDescription = CbiType.GA.Info<ICodeTableInfo>().Description;

            Assert.AreEqual("Geographic Area", cbiTypeDescription);
        }

        [TestMethod]
        public void Info_StaticEnum_StronglyTypedHelper_Success()
        {
            string helpTopicId = HelpTopic.ConstructionView.Info().Id;

            Assert.AreEqual("102", helpTopicId);
        }

        [TestMethod]
        public void Info_StaticEnum_OutputTypeIsInfoClass_Success()
        {
            // The member's attribute is found by MetadataAttributeType, not by the OutputType class.
            Assert.AreEqual("Location", CodeTableByInfoClass.LO.Info<ICodeTableInfo>().Description);
        }

        [TestMethod]
        public void InfoType_DynamicEnum_Generic_Success()
        {
            // TrafficLightColor is described dynamically, so this value comes from its info class
            // instead of an attribute on the enum member.
            int nmDotWavelength = TrafficLightColor.Yellow.Info<ITrafficLightColorInfo>().Wavelength;

            Assert.AreEqual(570, nmDotWavelength);
        }

        [TestMethod]
        public void InfoType_DynamicEnum_Generic_ChildArray_Success()
        {
            // Index 1 is the second element of the NTSBRegulations array for Yellow.
            int yellowRelatedRegNumber = TrafficLightColor.Yellow.Info<ITrafficLightColorInfo>().NTSBRegulations[1];

            Assert.AreEqual(8, yellowRelatedRegNumber);
        }

        [TestMethod]
        public void InfoType_DynamicEnum_Generic_ChildObject_Success()
        {
            Assert.AreEqual(103, TrafficLightColor.Green.Info<ITrafficLightColorInfo>().Example.Id);
        }

        [TestMethod]
        public void Info_DynamicEnum_StronglyTypedHelper_Success()
        {
            string clientStatusDescription = ClientStatus.Active.Info().Description;

            // The expected description for Active is "Active Status"; it is taken from the
            // enum's metadata, not from the member name.
            Assert.AreEqual("Active Status", clientStatusDescription);
        }
        /// <summary>
        /// This unit test is very similar to
        /// the unit test for "VerifyInvalidAttributeExceptionForMissingCode" data member in the 
        /// test ClassRegisterTests class.  
        /// 
        /// </summary>
        [TestMethod, ExpectedException(typeof(InvalidOperationException))]
        public void Info_EnumInfoSpecificationMissing_Failure()
        {
            // Reading Code is what triggers the lookup; the InvalidOperationException must come
            // from the Info call, so the assertion itself is never evaluated.
            Assert.AreEqual("One",
                            MissingEnumInfoSpecification.Value1.Info<IClientStatusInfo>().Code);
        }

        /// <summary>
        /// Because this enum is not wired up to the metadata that it is supposed
        /// to be mapped to, this enum and any metadata attribute attempt of access will
        /// result in an exception being thrown.
        /// </summary>
        [TestMethod, ExpectedException(typeof(ArgumentException))]
        public void Info_MissingMetadatAttributeTypeProperty_Failure()
        {
            // The expected ArgumentException must be raised while resolving metadata for this
            // value, before Code is read or compared.
            Assert.AreEqual("One",
                            MissingMetadatAttributeTypeProperty.Value1.Info<IClientStatusInfo>().Code);
        }

        /// <summary>
        /// Because this enum has an enum value that does not have the Outputtype property in the 
        /// metadata attribute that is bound to it, this enum and any metadata attribute attempt of access will
        /// result in an exception being thrown.
        /// </summary>
        [TestMethod, ExpectedException(typeof(ArgumentException))]
        public void Info_MissingOutputTypeProperty_Failure()
        {
            Assert.AreEqual("One",
                            MissingOutputTypeProperty.Value1.Info<IClientStatusInfo>().Code);
        }

        /// <summary>
        /// If null is used as the Enum argument of an info extension along with a property that 
        /// is defined in the EnumResourceAttribute type, an ArgumentException will be thrown.
        /// </summary>
        [TestMethod, ExpectedException(typeof(ArgumentException))]
        public void Info_NullEnumInstance_Failure()
        {
            Enum nullEnumInstance = null;
            // The first Info call on the null instance must throw; the second call and the
            // assertion below exist only to keep the test body well formed and never run.
            string cbiTypeDescription = nullEnumInstance.Info<IClientStatusInfo>().Description;

            Assert.AreEqual("One",
                            nullEnumInstance.Info<IClientStatusInfo>().Code);
        }

        /// <summary>
        /// This unit test is very similar to the unit test for 
        /// "VerifyInvalidAttributeExceptionForInvalidInfoMode" data member in the 
        /// test ClassRegisterTests class.  
        /// </summary>
        [TestMethod, ExpectedException(typeof(ArgumentException))]
        public void Info_InvalidInfoMode_Failure()
        {
            Assert.AreEqual("One",
                            InvalidInfoMode.Value1.Info<IClientStatusInfo>().Code);
        }
        /// <summary>
        /// This unit test is very similar to the unit test for 
        /// "VerifyInvalidOperationExceptionForMissingDynamicInfo" data member in the 
        /// test ClassRegisterTests class.  
        /// </summary>
        [TestMethod, ExpectedException(typeof(InvalidOperationException))]
        public void Info_MissingDynamicInfoAttribute_Failure()
        {
            Assert.AreEqual("One",
                            MissingDynamicInfo.Value1.Info<IClientStatusInfo>().Code);
        }
        #endregion

        #region Tests for the GetEnumInstance extension method
        [TestMethod]
        public void GetEnumInstance_Int_Success()
        {
            CbiType highRiskCbiType = EnumExtensions.GetEnumInstance<CbiType>(8);

            Assert.AreEqual(CbiType.UBI, highRiskCbiType);
        }

        /// <summary>
        /// Only the thrown ArgumentException passes this test; with 1000 not mapping to a CbiType
        /// member, the assertion below is never reached.
        /// </summary>
        [TestMethod, ExpectedException(typeof(ArgumentException), "Bad int input to the GetEnumInstance method should result in an ArgumentException being thrown")]
        public void GetEnumInstance_BadInt_Failure()
        {
            // The assertion is never reached; the test passes only if the conversion throws.
            CbiType badCast = EnumExtensions.GetEnumInstance<CbiType>(1000);
            Assert.AreEqual(CbiType.UBI, badCast);
        }

        [TestMethod]
        public void GetEnumInstance_String_Success()
        {
            TrafficLightColor proceedColor = EnumExtensions.GetEnumInstance<TrafficLightColor>("Green");
            Assert.AreEqual(TrafficLightColor.Green, proceedColor);
        }

        [TestMethod, ExpectedException(typeof(ArgumentException), "Bad string input to the GetEnumInstance method should result in an ArgumentException being thrown")]
        public void GetEnumInstance_BadString_Failure()
        {
            // "BadInput" is not a member name, so the lookup throws before the comparison runs.
            Assert.AreEqual(TrafficLightColor.Green, EnumExtensions.GetEnumInstance<TrafficLightColor>("BadInput"));
        }

        #endregion

        #region Tests for the FindEnumInstances extension method
        [TestMethod]
        public void FindEnumInstances_DynamicEnum_SingleMatch_Success()
        {
            // The expression is used only to name the Wavelength property; the
            // TrafficLightColorInfo built inside it is not what gets matched against 650.
            Expression<Func<int>> havingFunc = (() => new TrafficLightColorInfo().Wavelength);

            var matchingTrafficLightColors = EnumExtensions.FindEnumInstances<TrafficLightColor, ITrafficLightColorInfo, int>(havingFunc, 650);

            // Exactly one TrafficLightColor has a wavelength of 650, and that value must be Red.
            Assert.AreEqual(1, matchingTrafficLightColors.Count());
            Assert.AreEqual(TrafficLightColor.Red, matchingTrafficLightColors.First());
        }

        [TestMethod]
        public void FindEnumInstances_DynamicEnum_MultipleMatch_Success()
        {
            Expression<Func<bool>> havingFunc = (() => new ClientStatusInfo().IsMapped);

            var matchingClientStatusesThatAreMapped = EnumExtensions.FindEnumInstances<ClientStatus, IClientStatusInfo, bool>(havingFunc, true);

            // The order of results follows the enum's value order, so Active is expected at
            // index 0 and Inactive at index 1.
            Assert.AreEqual(2, matchingClientStatusesThatAreMapped.Count());
            Assert.AreEqual(ClientStatus.Active, matchingClientStatusesThatAreMapped.ElementAt(0));
            Assert.AreEqual(ClientStatus.Inactive, matchingClientStatusesThatAreMapped.ElementAt(1));
        }

        [TestMethod]
        public void FindEnumInstances_DynamicEnum_NoMatch_GetBackEmptyEnumerable_Success()
        {
            Expression<Func<int>> havingFunc = (() => new TrafficLightColorInfo().Wavelength);

            // A wavelength of -99 matches nothing; the method must return an empty sequence rather
            // than null, which the type and count checks below confirm.
            var matchingTrafficLightColors = EnumExtensions.FindEnumInstances<TrafficLightColor, ITrafficLightColorInfo, int>(havingFunc, -99);

            Assert.IsInstanceOfType(matchingTrafficLightColors, typeof(System.Collections.IEnumerable));
            Assert.AreEqual(0, matchingTrafficLightColors.Count());
        }

        [TestMethod]
        public void FindEnumInstances_StaticEnum_SingleMatch_Success()
        {
            // The attribute instance here only identifies the MappedCode property to filter on;
            // its own field values play no part in the match.
            Expression<Func<string>> havingFunc = (() => new CodeTableInfoAttribute().MappedCode);

            var matchingCbiTypes = EnumExtensions.FindEnumInstances<CbiType, ICodeTableInfo, string>(havingFunc, "NL");

            Assert.AreEqual(1, matchingCbiTypes.Count());
            Assert.AreEqual(CbiType.NL, matchingCbiTypes.First());
        }

        [TestMethod]
        public void FindEnumInstances_StaticEnum_MultipleMatch_Success()
        {
            Expression<Func<bool>> havingFunc = (() => new HelpTopicInfoAttribute().IsContentCrossCompany);

            var matchingHelpTopicsThatAreCrossCompany = EnumExtensions.FindEnumInstances<HelpTopic, IHelpTopicInfo, bool>(havingFunc, true);

            // Three help topics are cross-company; only positions 1 and 2 are checked, so the
            // first match may be any of them as long as the other two follow in this order.
            Assert.AreEqual(3, matchingHelpTopicsThatAreCrossCompany.Count());
            Assert.AreEqual(HelpTopic.AccountView, matchingHelpTopicsThatAreCrossCompany.ElementAt(1));
            Assert.AreEqual(HelpTopic.LocationsView, matchingHelpTopicsThatAreCrossCompany.ElementAt(2));
        }

        [TestMethod]
        public void FindEnumInstances_StaticEnum_NoMatch_GetBackEmptyEnumerable_Success()
        {
            Expression<Func<string>> havingFunc = (() => new HelpTopicInfoAttribute().SkinName);

            // No help topic has the skin name "BadData", so an empty sequence, not an exception,
            // is expected.
            var matchingHelpTopics = EnumExtensions.FindEnumInstances<HelpTopic, IHelpTopicInfo, string>(havingFunc, "BadData");

            Assert.IsInstanceOfType(matchingHelpTopics, typeof(System.Collections.IEnumerable));
            Assert.AreEqual(0, matchingHelpTopics.Count());
        }
        #endregion

        #region Tests for the ExtractEnumList extension method
        [TestMethod]
        public void ExtractEnumList_StaticEnum_Success()
        {
            // The selector picks which metadata property becomes each pair's Value; here each
            // CbiType is paired with its Description.
            Expression<Func<string>> majorHeadingExpression = () => new CodeTableInfoAttribute().Description;
            var allCodeTableValues = EnumExtensions.ExtractEnumList<CbiType, ICodeTableInfo, string>(majorHeadingExpression);

            // Single() also checks that the list holds exactly one entry per enum value, and
            // throws if UBI appears zero or more than once.
            var ubiKeyValuePair = allCodeTableValues.Where(kvp => kvp.Key == CbiType.UBI).Single();

            Assert.AreEqual("Unreported Business Interest", ubiKeyValuePair.Value);
        }

        [TestMethod]
        public void ExtractEnumList_DynamicEnum_Success()
        {
            Expression<Func<string>> majorHeadingExpression = () => new TrafficLightColorInfo().IntendedAction;
            var allTrafficLightColors = EnumExtensions.ExtractEnumList<TrafficLightColor, ITrafficLightColorInfo, string>(majorHeadingExpression);

            // The result pairs every TrafficLightColor with its IntendedAction, so looking up
            // Green must find exactly one pair.
            var greenKeyValuePair = allTrafficLightColors.Where(kvp => kvp.Key == TrafficLightColor.Green).Single();

            Assert.AreEqual("Proceed", greenKeyValuePair.Value);
        }
        #endregion
    }
}
