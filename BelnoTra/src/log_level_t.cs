/*
 * Log levels rising from TRACE 0 to ERROR 4, so levels compare numerically.
 */
namespace BelnoTra
{
	public enum log_level_t
	{
		LOG_ERROR = 4,
		LOG_WARN = 3,
		LOG_INFO = 2,
		LOG_DEBUG = 1,
		LOG_TRACE = 0,
	}
}
