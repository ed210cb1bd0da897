/*
 * Three outcomes of comparing two versions: which one is higher, or equal.
 */
namespace JalriVo
{
	public enum VersionCompare
	{
		FIRST_HIGHER,
		SECOND_HIGHER,
		EQUAL
	}
}
