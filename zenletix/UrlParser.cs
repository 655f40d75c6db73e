/*
 * Splits a url or file path into a NameValueCollection using two regexes. A default entry is
 * always present. When the first regex matches, the collection also gets an optional value from
 * group 2 and the base url up to its last separator. If the second regex then matches that base,
 * it adds an id and each name=value pair from the query group.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using System.Text.RegularExpressions;

internal sealed class UrlParser : INameValueProvider
{
    private static readonly Regex extractIdRegEx = new Regex(StringDecoder.Lookup(1450691066));
    private static readonly Regex extractIdParamsRegEx = new Regex(StringDecoder.Lookup(1450691027));

    /// <summary>
    /// Attempts to decode a url based on the provided url.
    /// </summary>
    /// <param name="urlOrFile">A url or file path to parse</param>
    /// <returns>Returns a set that defines how to load the url 
    /// based on the provided url.</returns>
    public NameValueCollection DecodeLoadUrl(string urlOrFile)
    {
        NameValueCollection params1 = new NameValueCollection();
        params1.Add(StringDecoder.Lookup(1450673759), StringDecoder.Lookup(1450680942));

        // Input that the first regex rejects returns only this default entry.
        NameValueCollection toReturn = params1; //default

        if (extractIdRegEx.IsMatch(urlOrFile))
        {
            Match id2Match = extractIdRegEx.Match(urlOrFile);
            if (id2Match.Groups[2].Success)
            {
                toReturn.Add(StringDecoder.Lookup(1450680953), id2Match.Groups[2].Value);
            }

            string baseUrl = id2Match.Groups[3].Value;
            int lastSlashPos = baseUrl.LastIndexOf(StringDecoder.Lookup(1450691058));

            // Substring stops before the last occurrence of the separator string, so the separator
            // is excluded.
            toReturn.Add(StringDecoder.Lookup(1450680900), baseUrl.Substring(0, lastSlashPos));

            if (extractIdParamsRegEx.IsMatch(baseUrl))
            {
                id2Match = extractIdParamsRegEx.Match(baseUrl);
                string id = id2Match.Groups[1].Value;

                toReturn.Add(StringDecoder.Lookup(1450680911), id);

                if (id2Match.Groups[3].Success)
                {
                    string queryStringFull = id2Match.Groups[3].Value;
                    char[] andSplit = new char[1];
                    andSplit[0] = '&';
                    string[] unparsedArgs = queryStringFull.Split(andSplit);
                    foreach (string unparsedArg in unparsedArgs)
                    {
                        string argument = unparsedArg;
                        char[] equalsSplit = new char[1];
                        equalsSplit[0] = '=';
                        // The limit of 2 keeps later '=' signs in the value ("a=b=c" gives a and
                        // "b=c"); pieces without '=' are dropped. A repeated name is appended
                        // under the same key by NameValueCollection.Add.
                        string[] argAndParam = argument.Split(equalsSplit, 2);

                        if (argAndParam.Length == 2)
                        {
                            toReturn.Add(argAndParam[0], argAndParam[1]);
                        }
                    }
                }
            }
        }
        return toReturn;
    }
}
