/// <summary>
///   A strongly-typed resource class, for looking up localized strings, etc.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class LocalizedText {
    
    /// <summary>
    /// Gives access to localized strings by lazily creating one ResourceManager for a named
    /// resource set in this assembly and reusing it on later calls. It also holds a culture that
    /// callers can read and replace.
    /// </summary>
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    internal static global::System.Resources.ResourceManager GetResourceManager() {
        if (object.ReferenceEquals(resourceMan, null)) {
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AltaNo.LanguageResources", typeof(LocalizedText).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }
    
    /// <summary>
    /// Returns null until SetCulture has stored a culture.
    /// </summary>
    internal static global::System.Globalization.CultureInfo GetCulture() {
        return resourceCulture;
    }
    
    /// <summary>
    /// Any value, null included, is stored as given and replaces the previous culture.
    /// </summary>
    internal static void SetCulture(global::System.Globalization.CultureInfo value) {
        resourceCulture = value;
    }
}
