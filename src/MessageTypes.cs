/*
 * Names message kinds, numbered 0 to 6 in declared order.
 */
namespace JalriVo
{
	public enum MessageTypes
	{
		MSG_ABORTJOB,
		MSG_ROBOTACTION,
		MSG_UPDATESOFTWARE,
		MSG_GENERATEREPORT,
		MSG_ACTIVATE_INTERNET,
		MSG_ACTIVATE_LOCAL,
		MSG_DEACTIVATE,
		/// <summary>
		/// Fixed at 99, set apart from the sequential values.
		/// </summary>
		MSG_NONE = 99
	}
}
