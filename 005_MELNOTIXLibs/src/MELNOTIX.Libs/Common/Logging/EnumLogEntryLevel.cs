namespace MELNOTIX.Libs.Common.Logging
{
	/// <summary>
	/// Defines the severity levels for log entries, ranging from undefined to warning.
	/// </summary>
	/// <remarks>Use this enumeration to indicate the importance or urgency of log messages. The available levels
	/// allow for fine-grained control over which messages are recorded or escalated, depending on system requirements
	/// and diagnostic needs.</remarks>
	public enum EnumLogEntryLevel
	{
		/// <summary>
		/// Logger forwards only Fatal, Error and Warning; lower numbers mean higher severity.
		/// </summary>
		Undefined = 0,
		Fatal = 1,
		Error = 2,
		Warning = 3,
	}
}
