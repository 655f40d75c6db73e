/*
 * Answers whether one string value passes, as a single bool.
 */
using System.Web.Security.AntiXss;

internal interface IValidator
{
	bool IsValid(string value);
}
