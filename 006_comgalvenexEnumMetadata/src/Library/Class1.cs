/*
 * Constructing Class1 reads the LongName from CbiType.MUBI's CodeTableInfoAttribute metadata and
 * discards it.
 */
namespace Library
{
	using com.galvenex.EnumMetadata.Core;
	using com.galvenex.EnumMetadata.Samples;

	public class Class1
    {
		public Class1()
		{
			var longName = CbiType.MUBI.Info<CodeTableInfoAttribute>().LongName;
		}
	}
}
