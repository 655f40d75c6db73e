using System.Collections.Generic;
using System.Xml.Schema;

/// <summary>The other half of ConfigLoader's ValidationCollector: gathers the schema errors.</summary>
internal static partial class ConfigLoader
{
    private sealed partial class ValidationCollector
    {
        public void OnValidation(object sender, ValidationEventArgs e)
        {
            if (ValidationErrors == null)
                ValidationErrors = new List<ValidationEventArgs>();
            ValidationErrors.Add(e);
        }
    }
}
