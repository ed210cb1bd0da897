/*
 * Ranks update urgency in ascending order, from 0 (none) to 3 (critical).
 */
namespace JalriVo
{
	public enum UpdateType
	{
		NO_UPDATE,
		UPDATE_OPTIONAL,
		UPDATE_RECOMMENDED,
		UPDATE_CRITICAL
	}
}
