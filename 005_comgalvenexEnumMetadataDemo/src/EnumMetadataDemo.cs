using System;
using System.Linq;
using System.Text;
using com.galvenex.EnumMetadata.Core;
using com.galvenex.EnumMetadata.Core.Attributes;
using com.galvenex.EnumMetadata.Samples;
using System.Linq.Expressions;
using Windows.UI.Xaml.Controls;
using System.Diagnostics;

namespace com.galvenex.EnumMetadata.Demo
{
  /// <summary>
  /// Class that exercises the EnumExtensions class. 
  /// </summary>
  /// <remarks>
  /// All tests that match normal operation end with "Success"
  /// All tests that match exceptional situations (things thrown)
  /// end with "Failure".
  /// </remarks>
  public class EnumMetadataDemo
  {
    /// <summary>
    /// Output "Console" for the Sample app. 
    /// </summary>
    private StringBuilder stringBuilder;
    /// <summary>
    /// Output "Console" for the Sample app.
    /// </summary>
    private TextBlock textBlock = null;



    /// <summary>
    /// Initializes a new instance of the <see cref="EnumMetadataDemo"/> class.
    /// </summary>
    /// <param name="textBlock">The text block.</param>
    public EnumMetadataDemo(TextBlock textBlock)
    {
      // The TextBlock must not be null, because Info_StaticEnum_Generic_Success assigns its Text
      // without a check.
      this.textBlock = textBlock;
      // The builder lives for the lifetime of this object. Calling RunAll twice appends a second
      // copy of the output instead of starting fresh.
      this.stringBuilder = new StringBuilder();
    }


    /// <summary>
    /// Runs all the tests.
    /// </summary>
    public void RunAll()
    {
      // This call runs first and is the only one that uses instance state. The static tests after
      // it do not depend on it, but any exception not caught inside a test aborts the rest of the
      // sequence.
      this.Info_StaticEnum_Generic_Success();
      Info_StaticEnum_StronglyTypedHelper_Success();
      InfoType_DynamicEnum_Generic_Success();
      InfoType_DynamicEnum_Generic_ChildArray_Success();
      InfoType_DynamicEnum_Generic_ChildObject_Success();
      Info_DynamicEnum_StronglyTypedHelper_Success();
      Info_EnumInfoSpecificationMissing_Failure();
      Info_MissingMetadataAttributeTypeProperty_Failure();
      Info_MissingOutputTypeProperty_Failure();
      Info_NullEnumInstance_Failure();
      Info_InvalidInfoMode_Failure();
      Info_MissingDynamicInfoAttribute_Failure();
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


    /// <summary>
    /// Tests the Info() method with
    ///     a) generic parameter; 
    ///     b) enum without dynamic metadata attribute;
    ///     c) expected success.
    /// </summary>
    public void Info_StaticEnum_Generic_Success()
    {
      this.stringBuilder.AppendLine("**** Info method; generic parameter; static enum  ****");

      this.stringBuilder.AppendLine("usage: var result = CbiType.GA.Info<ICodeTableInfo>().Description;");

      var result = CbiType.GA.Info<ICodeTableInfo>().Description;

      this.stringBuilder.AppendLine("Result = " + result);

      this.stringBuilder.AppendLine();

      // The whole accumulated buffer replaces the TextBlock text each time, so the screen shows
      // every line appended so far. Only this test writes to the screen; the other tests write to
      // debug output only.
      this.textBlock.Text = this.stringBuilder.ToString();


    }


    /// <summary>
    /// Infoes the strongly typed getter.
    /// </summary>
    public static void Info_StaticEnum_StronglyTypedHelper_Success()
    {
      Debug.WriteLine("**** Info method; strongly typed helper; static enum ****");

      var result = HelpTopic.ConstructionView.Info().Id;
      Debug.WriteLine("Result = " + result);

      // Passing null picks the WriteLine(string) overload and writes an empty line, which
      // separates one test's output from the next in the debug window.
      Debug.WriteLine(null);
    }

    /// <summary>
    /// Tests the Info() method with
    ///     a) generic parameter; 
    ///     b) enum with dynamic metadata attribute returning enum with simple output;
    ///     c) expected success.
    /// </summary>
    public static void InfoType_DynamicEnum_Generic_Success()
    {
      Debug.WriteLine("**** Info method; generic parameter; dynamic enum ****");

      var result = TrafficLightColor.Yellow.Info<ITrafficLightColorInfo>().Wavelength;

      Debug.WriteLine("Result = " + result);

      Debug.WriteLine(null);
    }


    /// <summary>
    /// Tests the Info() method with
    ///     a) generic parameter; 
    ///     b) enum with dynamic metadata attribute returning enum with array output who children have simple output;
    /// returning the value of the property vs the enum 
    /// instance itself. In in the case of an enum with dynamic metadata, 
    /// this is what we expect to use.
    /// </summary>
    public static void InfoType_DynamicEnum_Generic_ChildArray_Success()
    {
      Debug.WriteLine("**** Info method; generic parameter; dynamic enum; child array access ****");

      var result = TrafficLightColor.Yellow.Info<ITrafficLightColorInfo>().NTSBRegulations[1];

      Debug.WriteLine("Result = " + result);

      Debug.WriteLine(null);
    }


    /// <summary>
    /// Tests the Info() method with
    ///     a) generic parameter; 
    ///     b) enum with dynamic metadata attribute returning enum with object output with simple output;
    ///returning the value of the property vs the enum 
    ///instance itself. In in the case of an enum with dynamic metadata, 
    ///this is what we expect to use.
    /// </summary>
    public static void InfoType_DynamicEnum_Generic_ChildObject_Success()
    {
      Debug.WriteLine("**** Info method; generic parameter; dynamic enum; child object access ****");

      var result = TrafficLightColor.Green.Info<ITrafficLightColorInfo>().Example.Id;

      Debug.WriteLine("Result = " + result);

      Debug.WriteLine(null);
    }

    /// <summary>
    /// Infoes the dynamic enum strongly typed getter.
    /// </summary>
    public static void Info_DynamicEnum_StronglyTypedHelper_Success()
    {
      Debug.WriteLine("**** Info method; strongly typed helper; dynamic enum ****");

      var result = ClientStatus.Active.Info().Description;
      Debug.WriteLine("Result = " + result);

      Debug.WriteLine(null);
    }


    /// <summary>
    /// Tests the Info() method with
    ///     a) generic parameter; 
    ///     b) enum WITHOUT EnumDynamicInfoSpecification; 
    ///     c) expected failure (InvalidOperationException is thrown).
    /// </summary>
    public static void Info_EnumInfoSpecificationMissing_Failure()
    {
      Debug.WriteLine("**** Info method; EnumInfoSpecification Missing; throws ****");

      // result is declared outside the try block so that both the success path and the catch block
      // can assign it before printing.
      string result;
      try
      {
        result = MissingEnumInfoSpecification.Value1.Info<IClientStatusInfo>().Code;

        Debug.WriteLine("Result = " + result);
      }
      catch (InvalidOperationException)
      {
        result = "InvalidOperationException thrown";
        Debug.WriteLine("Result = " + result);
      }

      Debug.WriteLine(null);
    }


    /// <summary>
    /// Tests the Info() method with
    ///     a) generic parameter; 
    ///     b) enum WITHOUT MetadataAttributeTypeProperty on specification
    ///     c) expected failure (ArgumentException is thrown).
    /// </summary>
    public static void Info_MissingMetadataAttributeTypeProperty_Failure()
    {
      Debug.WriteLine("**** Info method; MetadataAttributeTypeProperty Missing; throws ****");

      string result;
      // The catch is limited to ArgumentException. Any other exception type thrown by Info ends
      // the test run.
      try
      {
        result = MissingMetadatAttributeTypeProperty.Value1.Info<IClientStatusInfo>().Code;
        Debug.WriteLine("Result = " + result);
      }
      catch (ArgumentException)
      {
        result = "ArgumentException thrown";
        Debug.WriteLine("Result = " + result);
      }

      Debug.WriteLine(null);
    }

    /// <summary>
    /// Tests the Info() method with
    ///     a) generic parameter; 
    ///     b) enum WITHOUT MetadataOutputTypeProperty on specification
    ///     c) expected failure (ArgumentException is thrown).
    /// </summary>
    public static void Info_MissingOutputTypeProperty_Failure()
    {
      Debug.WriteLine("**** Info method; MetadataOutputTypeProperty Missing; throws ****");

      string result;
      try
      {
        result = MissingOutputTypeProperty.Value1.Info<IClientStatusInfo>().Code;
        Debug.WriteLine("Result = " + result);
      }
      catch (ArgumentException)
      {
        result = "ArgumentException thrown";
        Debug.WriteLine("Result = " + result);
      }

      Debug.WriteLine(null);
    }


    /// <summary>
    /// Tests the Info() method with
    ///     a) generic parameter; 
    ///     b) enum with null enum instance
    ///     c) expected failure (ArgumentException is thrown).
    /// </summary>
    public static void Info_NullEnumInstance_Failure()
    {
      Debug.WriteLine("**** Info method; Null enum instance; throws ****");

      // The variable is typed as Enum, not as a concrete enum, so it can hold null and the
      // non-generic extension receives no value.
      Enum nullEnum = null;
      string result;
      try
      {
        // Info is an extension method, so calling it on a null reference does not throw
        // NullReferenceException here. Any exception comes from inside the call, and only
        // ArgumentException is caught, so any other type would escape RunAll.
        result = nullEnum.Info<IClientStatusInfo>().Description;
        Debug.WriteLine("Result = " + result);
      }
      catch (ArgumentException)
      {
        result = "ArgumentException thrown";
        Debug.WriteLine("Result = " + result);
      }

      Debug.WriteLine(null);
    }

    /// <summary>
    /// Tests the Info() method with
    ///     a) generic parameter; 
    ///     b) enum with info mode of <see cref="InfoModeType.Name"/>, which
    ///     is not valid for retrieving attributes. The 
    ///     extractor should use <see cref="InfoModeType.Instance"/>!
    ///     . 
    ///     c) expected failure (ArgumentException is thrown).
    /// </summary>
    public static void Info_InvalidInfoMode_Failure()
    {
      Debug.WriteLine("**** Info method; Invalid InfoMode; throws ****");

      string result;
      // Only ArgumentException is treated as the expected outcome. An InvalidOperationException
      // from this call would not be caught.
      try
      {
        result = InvalidInfoMode.Value1.Info<IClientStatusInfo>().Code;
        Debug.WriteLine("Result = " + result);
      }
      catch (ArgumentException)
      {
        result = "ArgumentException thrown";
        Debug.WriteLine("Result = " + result);
      }

      Debug.WriteLine(null);
    }

    /// <summary>
    /// Tests the Info() method with a) generic parameter; 
    ///     b) enum WITHOUT EnumDynamicInfoAttribute attribute or metadata property i.e. mode is dynamic but missing
    ///     c) expected failure (InvalidOperationException is thrown).
    /// </summary>
    public static void Info_MissingDynamicInfoAttribute_Failure()
    {
      Debug.WriteLine("**** Info method; DynamicInfoAttribute Missing; throws ****");

      string result;
      // Here the expected exception is InvalidOperationException, not ArgumentException. The catch
      // type must change together with the behavior being tested.
      try
      {
        result = MissingDynamicInfo.Value1.Info<IClientStatusInfo>().Code;
        Debug.WriteLine("Result = " + result);
      }
      catch (InvalidOperationException)
      {
        result = "InvalidOperationException thrown";
        Debug.WriteLine("Result = " + result);
      }

      Debug.WriteLine(null);
    }


    #region InfoLax method tests

    /// <summary>
    /// Tests the InfoLax() method with
    ///     a) generic parameter and nullx; 
    ///     b) enum WITHOUT EnumDynamicInfoAttribute attribute or metadata property i.e. mode is dynamic but missing
    ///     c) expected success (default instance of ClientStatus is returned).
    /// </summary>
    public static void InfoLax_NullEnumInstance_Success()
    {
      Debug.WriteLine("**** InfoLax method; null enum; static enum  ****");

      Enum noEnum = null;
      // The result is read without a null check, so this step relies on InfoLax returning an
      // object when the receiver is null.
      var attr = noEnum.InfoLax<ClientStatusInfo>();
      // ALWAYS returns first enum value of enum instance.
      var result = attr.Id;

      Debug.WriteLine("Result = " + result);

      Debug.WriteLine(null);
    }

    /// <summary>
    /// Tests the InfoLax() method with
    ///     a) generic parameter and bad enum value; 
    ///     b) enum WITH EnumDynamicInfoAttribute attribute or 
    ///     metadata property with enum output type. 
    ///     
    ///     c) expected success (default instance of CodeTableInfoAttribute is returned).
    /// </summary>
    public static void InfoLax_Static_BadEnumValue_Success()
    {
      Debug.WriteLine("**** InfoLax method; bad enum value; static enum  ****");

      // The enum value is built from the number 999 through the helper, not from a named member.
      // It is then passed to InfoLax as the bad input.
      var noEnum = Core.EnumMetadataHelper.GetEnumInstance<CbiType>(999);

      // MappedId is read from the result without a null check.
      var attr = noEnum.InfoLax<CodeTableInfoAttribute>();
      // ALWAYS returns first enum value of enum instance.
      var result = attr.MappedId;

      Debug.WriteLine("Result = " + result);

      Debug.WriteLine(null);
    }


    /// <summary>
    /// Tests the InfoLax() method with
    ///     a) generic parameter and bad enum value; 
    ///     b) enum WITH EnumDynamicInfoAttribute attribute or 
    ///     metadata property with enum output type. 
    ///     
    ///     c) expected success (default instance of ClientStatusInfo is returned).
    /// </summary>
    public static void InfoLaxLax_Dynamic_BadEnumValue_Success()
    {
      Debug.WriteLine("**** InfoLax method; bad enum value; dynamic enum  ****");

      // As in the static case, the value comes from 999 through the helper and not from a declared
      // member.
      var noEnum = Core.EnumMetadataHelper.GetEnumInstance<ClientStatus>(999);

      var attr = noEnum.InfoLax<ClientStatusInfo>();
      // ALWAYS returns first enum value of enum instance.
      var result = attr.Id;

      Debug.WriteLine("Result = " + result);

      Debug.WriteLine(null);
    }

    #endregion


    #region GetEnumInstanceAttribute method tests

    /// <summary>
    /// Tests the GetEnumInstanceAttribute() method with
    ///     a) static enum and non-null input
    ///     
    ///     c) expected success 
    /// </summary>
    public static void GetEnumInstanceAttribute_Static_FullInputs_Success()
    {
      Debug.WriteLine("**** GetEnumInstanceAttribute method; valid enum provided  ****");

      var enumInstance = CbiType.UBI;

      // The result attribute, once fetched, is not unboxed.
      var attr = (ICodeTableInfo)enumInstance.GetEnumInstanceAttribute(typeof(CodeTableInfoAttribute));
      // Key reason to use GetEnumInstanceAttribute, can unbox to custom attribute interface (or attribute).
      var result = attr.MappedId;

      Debug.WriteLine("Result = " + result);

      Debug.WriteLine(null);
    }

    /// <summary>
    /// Tests the GetEnumInstanceAttribute() method with
    ///     a) static enum contained in a nullable instance property and non-null input
    ///     
    ///     c) expected success 
    /// </summary>
    public static void GetEnumInstanceAttribute_Static_FilledNullable_Success()
    {
      Debug.WriteLine("**** GetEnumInstanceAttribute method; valid enum provided in nullable property  ****");

      var instance = new ClassWithNullableEnumProperty 
      { Cbi = CbiType.UBI};

      // Since the nullable property has a value, the extraction succeeds.
      var attr = (ICodeTableInfo)instance.Cbi.GetEnumInstanceAttribute(typeof(CodeTableInfoAttribute));
      // Key reason to use GetEnumInstanceAttribute, can unbox to custom attribute interface (or attribute).
      var result = attr.MappedId;

      Debug.WriteLine("Result = " + result);

      Debug.WriteLine(null);
    }


    /// <summary>
    /// Tests the GetEnumInstanceAttribute() method with
    ///     a) static enum contained in a nullable instance property that only exists on the instance
    ///     BUT is empty and non-null input
    ///     
    ///     c) expected failure; argumentexception thrown 
    /// </summary>
    public static void GetEnumInstanceAttribute_Static_EmptyNullable_Failure()
    {
      Debug.WriteLine("**** GetEnumInstanceAttribute method; Null enum provided in nullable property; throws ****");

      var instance = new ClassWithNullableEnumProperty
      {
        Cbi = null
      };

      // result starts empty, so on the success path the line printed after the call shows nothing
      // after "Result = ".
      var result = string.Empty;

      try
      {
        // Cbi is empty, so boxing it to Enum yields a null reference. That null is the input that
        // is expected to make the call throw ArgumentException.
        var attr = (ICodeTableInfo)instance.Cbi.GetEnumInstanceAttribute(typeof(CodeTableInfoAttribute));
        // Key reason to use GetEnumInstanceAttribute, can unbox to custom attribute interface (or attribute).

        Debug.WriteLine("Result = " + result);
      }
      catch (ArgumentException)
      {
        result = "ArgumentException thrown";
        Debug.WriteLine("Result = " + result);
      }

      Debug.WriteLine(null);
    }


    /// <summary>
    /// Tests the GetEnumInstanceAttribute() method with
    ///     a) a non-null input
    ///     and no sought type
    ///     c) expected failure; argumentexception thrown 
    /// </summary>
    public static void GetEnumInstanceAttribute_Static_NoSoughtType_Failure()
    {
      Debug.WriteLine("**** GetEnumInstanceAttribute method; no output type provided; throws ****");      
      var instance = new ClassWithNullableEnumProperty
      {
        Cbi = CbiType.UBI
      };

      var result = string.Empty;

      try
      {
        // A null sought type is passed with a valid value so that the missing type is the only bad
        // input. attr is never read; the test only checks for the exception.
        var attr = (ICodeTableInfo)instance.Cbi.GetEnumInstanceAttribute(null);

        Debug.WriteLine("Result = " + result);
      }
      catch (ArgumentException)
      {
        result = "ArgumentException thrown";
        Debug.WriteLine("Result = " + result);
      }

      Debug.WriteLine(null);
    }

    /// <summary>
    /// Tests the GetEnumInstanceAttribute() method with
    ///     a) dynamic enum and non-null input
    ///     
    ///     c) expected success 
    /// </summary>
    public static void GetEnumInstanceAttribute_Dynamic_FullInputs_Success()
    {
      Debug.WriteLine("**** GetEnumInstanceAttribute method; dynamic; valid inputs provided  ****");

      var enumInstance = ClientStatus.Active;

      // The result attribute, once fetched, is not unboxed.
      var attr = (EnumDynamicInfoAttribute)enumInstance.GetEnumInstanceAttribute(typeof(EnumDynamicInfoAttribute));
      // Key reason to use GetEnumInstanceAttribute, can unbox to custom attribute interface (or attribute).
      var result = attr.Info;

      Debug.WriteLine("Result = " + result);

      Debug.WriteLine(null);
    }


    /// <summary>
    /// Tests the GetEnumInstanceAttribute() method with
    ///     a) dynamic enum contained in a nullable instance property and non-null input
    ///     
    ///     c) expected success 
    /// </summary>
    public static void GetEnumInstanceAttribute_Dynamic_FilledNullable_Success()
    {
      Debug.WriteLine("**** GetEnumInstanceAttribute method; dynamic; filled nullable enum prop provided  ****");

      var instance = new ClassWithNullableEnumProperty
      {
        ClientStatus = ClientStatus.Active
      };

      // Since the nullable property has a value, the extraction succeeds.
      var attr = (EnumDynamicInfoAttribute)instance.ClientStatus.GetEnumInstanceAttribute(typeof(EnumDynamicInfoAttribute));
      // Key reason to use GetEnumInstanceAttribute, can unbox to custom attribute interface (or attribute).
      var result = attr.Info;

      Debug.WriteLine("Result = " + result);

      Debug.WriteLine(null);
    }


    /// <summary>
    /// Tests the GetEnumInstanceAttribute() method with
    ///     a) dynamic enum contained in a nullable instance property that only exists on the instance
    ///     BUT is empty and non-null input
    ///     
    ///     c) expected failure; argumentexception thrown 
    /// </summary>
    public static void GetEnumInstanceAttribute_Dynamic_EmptyNullable_Failure()
    {
      Debug.WriteLine("**** GetEnumInstanceAttribute method; dynamic; Null enum provided in nullable property; throws ****");

      var instance = new ClassWithNullableEnumProperty
      {
        ClientStatus = null
      };

      var result = string.Empty;

      try
      {
        // ClientStatus is empty, so boxing produces a null Enum reference, just as in the static
        // empty-nullable test.
        var attr = (EnumDynamicInfoAttribute)instance.ClientStatus.GetEnumInstanceAttribute(typeof(EnumDynamicInfoAttribute));
        // Key reason to use GetEnumInstanceAttribute, can unbox to custom attribute interface (or attribute).

        Debug.WriteLine("Result = " + result);
      }
      catch (ArgumentException)
      {
        result = "ArgumentException thrown";
        Debug.WriteLine("Result = " + result);
      }

      Debug.WriteLine(null);
    }


    /// <summary>
    /// Tests the GetEnumInstanceAttribute() method with
    ///     a) dynamic enum and a non-null input
    ///     and no sought type
    ///     c) expected failure; argumentexception thrown 
    /// </summary>
    public static void GetEnumInstanceAttribute_Dynamic_NoSoughtType_Failure()
    {
      Debug.WriteLine("**** GetEnumInstanceAttribute method; dynamic; no output type provided; throws ****");

      var instance = new ClassWithNullableEnumProperty
      {
        ClientStatus = ClientStatus.Active
      };

      var result = string.Empty;

      try
      {
        // A null sought type is passed with a value that is present, so the failure can only come
        // from the missing type.
        var attr = (EnumDynamicInfoAttribute)instance.ClientStatus.GetEnumInstanceAttribute(null);

        Debug.WriteLine("Result = " + result);
      }
      catch (ArgumentException)
      {
        result = "ArgumentException thrown";
        Debug.WriteLine("Result = " + result);
      }

      Debug.WriteLine(null);
    }


    /// <summary>
    /// Tests the GetEnumInstanceAttributeLax method with
    ///     a) static enum instance and empty instance
    ///     
    ///     c) expected success; the first enum value
    /// </summary>
    public static void GetEnumInstanceAttributeLax_Static_EmptyNullable_Success()
    {
      Debug.WriteLine("**** GetEnumInstanceAttributeLax method; empty nullable enum prop provided  ****");

      var instance = new ClassWithNullableEnumProperty
      {
        Cbi = null
      };

      // attr is dereferenced without a null check. This step depends on the lax call returning an
      // instance even when the boxed input is null.
      var attr = (ICodeTableInfo)instance.Cbi.GetEnumInstanceAttributeLax(typeof(CodeTableInfoAttribute));
      // Key reason to use GetEnumInstanceAttribute, can unbox to custom attribute interface (or attribute).
      var result = attr.MappedId;

      Debug.WriteLine("Result = " + result);

      Debug.WriteLine(null);
    }

    /// <summary>
    /// Tests the GetEnumInstanceAttributeLax method with
    ///     a) static enum instance contained in an instance property and bad enum value
    ///     
    ///     c) expected success; the first enum value
    /// </summary>
    public static void GetEnumInstanceAttributeLax_Static_BadEnumValue_Success()
    {
      Debug.WriteLine("**** GetEnumInstanceAttribute method; invalid enum provided  ****");

      var noEnum = Core.EnumMetadataHelper.GetEnumInstance<CbiType>(999);

      var instance = new ClassWithNullableEnumProperty
      {
        Cbi = noEnum
      };

      // Since the nullable property has a value, the extraction succeeds.
      var attr = (ICodeTableInfo)instance.Cbi.GetEnumInstanceAttributeLax(typeof(CodeTableInfoAttribute));
      // Key reason to use GetEnumInstanceAttribute, can unbox to custom attribute interface (or attribute).
      var result = attr.MappedId;

      Debug.WriteLine("Result = " + result);

      Debug.WriteLine(null);
    }


    /// <summary>
    /// Tests the GetEnumInstanceAttributeLax method with
    /// dynamic enum instance types
    /// AND  empty instance
    ///     
    ///     c) expected success; the first enum value
    /// </summary>
    public static void GetEnumInstanceAttributeLax_Dynamic_EmptyNullable_Success()
    {
      Debug.WriteLine("**** GetEnumInstanceAttribute method; dynamic;null enum provided  ****");

      var instance = new ClassWithNullableEnumProperty
      {
        ClientStatus = null
      };

      // attr.Info is read right after this call without a null check, so the lax call must return
      // an attribute for an empty ClientStatus as well.
      var attr = (EnumDynamicInfoAttribute)instance.ClientStatus.GetEnumInstanceAttributeLax(typeof(EnumDynamicInfoAttribute));

      // Key reason to use GetEnumInstanceAttribute, can unbox to custom attribute interface (or attribute).
      var result = attr.Info;

      Debug.WriteLine("Result = " + result);

      Debug.WriteLine(null);
    }

    /// <summary>
    /// Tests the GetEnumInstanceAttributeLax method with
    ///     a) dynamic enum instance contained in an instance property and bad enum value
    ///     
    ///     c) expected success; the first enum value
    /// </summary>
    public static void GetEnumInstanceAttributeLax_Dynamic_BadEnumValue_Success()
    {
      Debug.WriteLine("**** GetEnumInstanceAttribute method; dynamic;  invalid enum provided  ****");

      var noEnum = Core.EnumMetadataHelper.GetEnumInstance<ClientStatus>(999);

      var instance = new ClassWithNullableEnumProperty
      {
        ClientStatus = noEnum
      };

      // Since the nullable property has a value, the extraction succeeds.
      var attr = (EnumDynamicInfoAttribute)instance.ClientStatus.GetEnumInstanceAttributeLax(typeof(EnumDynamicInfoAttribute));

      // Key reason to use GetEnumInstanceAttribute, can unbox to custom attribute interface (or attribute).
      var result = attr.Info;

      Debug.WriteLine("Result = " + result);

      Debug.WriteLine(null);
    }

    #endregion


    #region GetEnumInstance method tests


    public static void GetEnumInstance_Int_Success()
    {
      Debug.WriteLine("**** GetEnumInstance method; valid int provided  ****");

      // The value 8 is converted by the helper and printed through the enum's string form.
      var result = Core.EnumMetadataHelper.GetEnumInstance<CbiType>(8);

      Debug.WriteLine("Result = " + result);

      Debug.WriteLine(null);
    }

    public static void GetEnumInstance_String_Success()
    {
      Debug.WriteLine("**** GetEnumInstance method; valid string provided  ****");

      // The text is resolved by name. "Green" must match a declared TrafficLightColor member for
      // the lookup to succeed.
      var result = Core.EnumMetadataHelper.GetEnumInstance<TrafficLightColor>("Green");

      Debug.WriteLine("Result = " + result);

      Debug.WriteLine(null);
    }

    public static void GetEnumInstance_BadInt_Failure()
    {
      Debug.WriteLine("**** GetEnumInstance method; invalid int provided; returns -1 ****");

      // No exception is caught here, so the helper has to return something for 1000 rather than
      // throw, or RunAll stops.
      var result = Core.EnumMetadataHelper.GetEnumInstance<CbiType>(1000);

      Debug.WriteLine("Result = " + result);

      Debug.WriteLine(null);
    }

    public static void GetEnumInstance_BadString_Failure()
    {
      Debug.WriteLine("**** GetEnumInstance method; invalid string provided; returns -1 ****");

      // As with the bad number, any exception thrown for an unknown name is not caught and ends
      // the run.
      var result = Core.EnumMetadataHelper.GetEnumInstance<TrafficLightColor>("BadInput");

      Debug.WriteLine("Result = " + result);

      Debug.WriteLine(null);
    }

    #endregion


    #region FindEnumInstances method tests

    /// <summary>
    /// Tests the <see cref="EnumMetadataHelper.FindEnumInstances&lt;TEnum, TAttributeInterface, TProperty&gt;(Expression&lt;Func&lt;TProperty&gt;&gt;, TProperty)"/> method with 
    /// a) dynamic enum and input matching a stream that is small enough to search in memory i.e in memory search mode
    /// b) single match
    /// c) success.
    /// </summary>
    public static void FindEnumInstances_DynamicEnum_SingleMatch_Success()
    {
      Debug.WriteLine("**** FindEnumInstances method; dynamic enum; single match  ****");

      // The lambda only selects which metadata property is compared. Here that is Wavelength, with
      // 650 as the value sought, and the generic arguments tie together the enum, its metadata
      // interface and the property type.
      var result = Core.EnumMetadataHelper.FindEnumInstances<TrafficLightColor, ITrafficLightColorInfo, int>(
        () => new TrafficLightColorInfo().Wavelength, 650);

      // The result is enumerated once by Count and again by First. First throws
      // InvalidOperationException if nothing matched, and that exception is not caught here.
      Debug.WriteLine("Matches = " + result.Count());

      Debug.WriteLine("First Match = " + result.First());

      Debug.WriteLine(null);
    }


    /// <summary>
    /// Tests the <see cref="EnumMetadataHelper.FindEnumInstances&lt;TEnum, TAttributeInterface, TProperty&gt;(Expression&lt;Func&lt;TProperty&gt;&gt;, TProperty)"/> method with 
    /// a) dynamic enum and input matching a stream that is small enough to search in memory i.e in memory search mode
    /// b) multiple matches
    /// c) success.
    /// </summary>
    public static void FindEnumInstances_DynamicEnum_MultipleMatch_Success()
    {
      Debug.WriteLine("**** FindEnumInstances method; dynamic enum, multiple matches  ****");

      var result = Core.EnumMetadataHelper.FindEnumInstances
        <ClientStatus,IClientStatusInfo, bool>(
        () => new ClientStatusInfo().IsMapped, true);

      Debug.WriteLine("Matches = " + result.Count());

      // ElementAt(1) throws ArgumentOutOfRangeException if fewer than two values match. The order
      // of the two lines follows whatever order the returned sequence yields.
      Debug.WriteLine("First Match = " + result.ElementAt(0));

      Debug.WriteLine("Second Match = " + result.ElementAt(1));

      Debug.WriteLine(null);
    }

    /// <summary>
    /// Tests the <see cref="EnumMetadataHelper.FindEnumInstances&lt;TEnum, TAttributeInterface, TProperty&gt;(Expression&lt;Func&lt;TProperty&gt;&gt;, TProperty)"/> method with 
    /// a) dynamic enum and input NOT matching a stream that is small enough to search in memory i.e in memory search mode
    /// b) no matches
    /// c) success.
    /// </summary>
    public static void FindEnumInstances_DynamicEnum_NoMatch_GetBackEmptyEnumerable_Success()
    {
      Debug.WriteLine("**** FindEnumInstances method; dynamic enum; no match  ****");

      var result = Core.EnumMetadataHelper.FindEnumInstances<TrafficLightColor, ITrafficLightColorInfo, int>(
        () => new TrafficLightColorInfo().Wavelength, -99);

      // This prints whether a sequence came back at all. If the result were null, the Count call
      // on the next line would throw.
      Debug.WriteLine("Result is enum = " + (result != null));

      // The no-match case is reported through Count, which is expected to print 0 for an empty
      // sequence.
      Debug.WriteLine("Matches = " + result.Count());

      Debug.WriteLine(null);
    }


    /// <summary>
    /// Tests the <see cref="EnumMetadataHelper.FindEnumInstances&lt;TEnum, TAttributeInterface, TProperty&gt;(Expression&lt;Func&lt;TProperty&gt;&gt;, TProperty)"/> method with 
    /// a) static enum and input matching a stream that is small enough to search in memory i.e in memory search mode
    /// b) single match
    /// c) success.
    /// </summary>
    public static void FindEnumInstances_StaticEnum_SingleMatch_Success()
    {
      Debug.WriteLine("**** FindEnumInstances method; static enum; single match  ****");

      // The property type argument is string, so "NL" is compared against MappedCode. The type
      // argument must match the selected property's type, or the lambda will not compile.
      var result = Core.EnumMetadataHelper.FindEnumInstances<CbiType, ICodeTableInfo,string>(
        () => new CodeTableInfoAttribute().MappedCode, "NL");

      Debug.WriteLine("Matches = " + result.Count());

      Debug.WriteLine("First Match = " + result.First());

      Debug.WriteLine(null);
    }


    /// <summary>
    /// Tests the <see cref="EnumMetadataHelper.FindEnumInstances&lt;TEnum, TAttributeInterface, TProperty&gt;(Expression&lt;Func&lt;TProperty&gt;&gt;, TProperty)"/> method with 
    /// a) static enum and input matching a stream that is small enough to search in memory i.e in memory search mode
    /// b) multiple matches
    /// c) success.
    /// </summary>
    public static void FindEnumInstances_StaticEnum_MultipleMatch_Success()
    {
      Debug.WriteLine("**** FindEnumInstances method; static enum, multiple matches  ****");

      var result = Core.EnumMetadataHelper.FindEnumInstances
        <HelpTopic, IHelpTopicInfo, bool>(
        () => new HelpTopicInfoAttribute().IsContentCrossCompany , true);

      Debug.WriteLine("Matches = " + result.Count());

      Debug.WriteLine("First Match = " + result.ElementAt(0));

      Debug.WriteLine("Second Match = " + result.ElementAt(1));

      Debug.WriteLine(null);
    }

    /// <summary>
    /// Tests the <see cref="EnumMetadataHelper.FindEnumInstances&lt;TEnum, TAttributeInterface, TProperty&gt;(Expression&lt;Func&lt;TProperty&gt;&gt;, TProperty)"/> method with 
    /// a) static enum and input NOT matching a stream that is small enough to search in memory i.e in memory search mode
    /// b) no matches
    /// c) success.
    /// </summary>
    public static void FindEnumInstances_StaticEnum_NoMatch_GetBackEmptyEnumerable_Success()
    {
      Debug.WriteLine("**** FindEnumInstances method; static enum; no match  ****");

      var result = Core.EnumMetadataHelper.FindEnumInstances<HelpTopic, IHelpTopicInfo, string>(
        () => new HelpTopicInfoAttribute().SkinName, "BadData");

      // The same null check as the dynamic no-match test, here done before Count is called.
      Debug.WriteLine("Result is enum = " + (result != null));

      Debug.WriteLine("Matches = " + result.Count());

      Debug.WriteLine(null);
    }

    #endregion



    #region EnumListExtractor test methods

    /// <summary>
    /// Tests the EnumMetadataHelper.ExtractEnumList() 
    /// method with 
    /// a) a static enum 
    /// b) searching against the "FullEnum" reference list to discover all instances
    /// c) success.
    /// </summary>
    public static void ExtractEnumList_StaticEnum_Success()
    {
      Debug.WriteLine("**** ExtractEnumList method; static enum, source is full enum  ****");


      var enums =
        Core.EnumMetadataHelper.ExtractEnumList<CbiType, ICodeTableInfo, string>(
        () => new CodeTableInfoAttribute().Description);


      // Single throws unless exactly one entry has the key UBI. It fails both when the key is
      // missing and when it appears more than once.
      var result = enums.Where(kvp => kvp.Key == CbiType.UBI).Single().Value;

      Debug.WriteLine("Result = " + result);

      Debug.WriteLine(null);
    }


    /// <summary>
    /// Tests the EnumMetadataHelper.ExtractEnumList() 
    /// method with 
    /// a) a static enum 
    /// b) searching against enums provided vs the "FullEnum" reference list to discover all instances
    /// c) success.
    /// </summary>
    public static void ExtractEnumList_StaticEnum_FromMatchList_Success()
    {
      Debug.WriteLine("**** ExtractEnumList method; static enum, source is filtered list   ****");

      // Only values whose IsContentCrossCompany is false are kept. They are then passed to
      // ExtractEnumList as the source, so the list is built from this subset instead of from every
      // member.
      var instances = Core.EnumMetadataHelper.FindEnumInstances
        <HelpTopic, IHelpTopicInfo, bool>(
        () => new HelpTopicInfoAttribute().IsContentCrossCompany , false);

      var enums =
        Core.EnumMetadataHelper.ExtractEnumList<HelpTopic, IHelpTopicInfo, string>(
        () => new HelpTopicInfoAttribute().Id, instances);


      // EngineeringView must be among the filtered instances. Otherwise Single throws because
      // no entry has that key.
      var result = enums.Where(kvp => kvp.Key == HelpTopic.EngineeringView).Single().Value;

      // enums exposes a Count property, so it is a materialized collection rather than a lazy
      // query. ElementAt reads from it in its stored order.
      Debug.WriteLine("Matches = " + enums.Count);

      Debug.WriteLine("First Match = " + enums.ElementAt(0).Key);

      // There must be at least two filtered entries here, or ElementAt(1) throws
      // ArgumentOutOfRangeException.
      Debug.WriteLine("Second Match = " + enums.ElementAt(1).Key);

      Debug.WriteLine("Display Value of First Match = " + result);

      Debug.WriteLine(null);
    }


    /// <summary>
    /// Tests the EnumMetadataHelper.ExtractEnumList() 
    /// method with 
    /// a) a dynamic enum 
    /// b) searching against the "FullEnum" reference list to discover all instances
    /// c) success.
    /// </summary>
    public static void ExtractEnumList_DynamicEnum_Success()
    {
      Debug.WriteLine("**** ExtractEnumList method; dynamic enum  ****");


      var enums =
        Core.EnumMetadataHelper.ExtractEnumList<TrafficLightColor, ITrafficLightColorInfo, string>(
        () => new TrafficLightColorInfo().IntendedAction );


      var result = enums.Where(kvp => kvp.Key == TrafficLightColor.Green).Single().Value;

      Debug.WriteLine("Result = " + result);

      Debug.WriteLine(null);
    }


    /// <summary>
    /// Tests the EnumMetadataHelper.ExtractEnumList() 
    /// method with 
    /// a) a dynamic enum 
    /// b) searching against enums provided vs the "FullEnum" reference list to discover all instances
    /// c) success.
    /// </summary>
    public static void ExtractEnumList_DynamicEnum_FromMatchList_Success()
    {
      Debug.WriteLine("**** ExtractEnumList method; dynamic enum, source is filtered list   ****");

      // Only the colors whose IsColorBlind is true are used as the source for the list built next.
      var instances = Core.EnumMetadataHelper.FindEnumInstances
        <TrafficLightColor, ITrafficLightColorInfo, bool>(
        () => new TrafficLightColorInfo().IsColorBlind , true);

      var enums =
        Core.EnumMetadataHelper.ExtractEnumList<TrafficLightColor, ITrafficLightColorInfo, string>(
        () => new TrafficLightColorInfo().IntendedAction , instances);


      // Green must have IsColorBlind set to true to be in the filtered list. Otherwise Single
      // throws.
      var result = enums.Where(kvp => kvp.Key == TrafficLightColor.Green).Single().Value;

      Debug.WriteLine("Matches = " + enums.Count);

      // This reads at least one element and throws ArgumentOutOfRangeException if the filtered
      // list is empty.
      Debug.WriteLine("First Match = " + enums.ElementAt(0).Key);

      Debug.WriteLine("Display Value of First Match = " + result);

      Debug.WriteLine(null);
    }

    #endregion


    /// <summary>
    /// Holder of nullable enum properties used by the tests.
    /// </summary>
    public class ClassWithNullableEnumProperty
    {
      /// <summary>
      /// Nullable enum properties let the tests represent "no value", which turns into a null Enum
      /// when boxed.
      /// </summary>
      public CbiType? Cbi { get; set; }

      /// <summary>
      /// This property shares its name with the ClientStatus enum type, so inside this class the
      /// name refers to the property and the enum has to be reached through the type parameter
      /// position.
      /// </summary>
      public ClientStatus? ClientStatus { get; set; }
    }
  
  
  }
}
