/*
 * Runs a query string against a document and returns GridCell results.
 */
using System.Collections.Generic;

internal interface IQueryProvider
{
	List<GridCell> Execute(IDocument document, string query, object state);
}
