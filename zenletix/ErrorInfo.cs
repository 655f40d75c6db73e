/*
 * Holds an exception together with a stack trace, both fixed at construction and exposed read-only
 * through getters.
 */
using System;

internal sealed class ErrorInfo
{
	private System.Exception exception;

	private System.Diagnostics.StackTrace stackTrace;

	private string description;

	public System.Exception GetException()
	{
		return exception;
	}

	public System.Diagnostics.StackTrace GetStackTrace()
	{
		return stackTrace;
	}

	public string GetDescription()
	{
		return description;
	}

	public ErrorInfo(System.Exception exception, System.Diagnostics.StackTrace stackTrace)
	{
		this.exception = exception;
		this.stackTrace = stackTrace;
		// No other member assigns description, so GetDescription returns this empty string.
		description = string.Empty;
	}
}
