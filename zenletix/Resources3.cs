[global::System.Diagnostics.DebuggerNonUserCode]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute( "System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0" )]
sealed internal class Resources3 {

    private static global::System.Resources.ResourceManager resourceManager;
    private static global::System.Globalization.CultureInfo culture;

    internal static global::System.Resources.ResourceManager GetResourceManager() {
        if ( object.ReferenceEquals( resourceManager, null ) ) {
            global::System.Resources.ResourceManager manager = new global::System.Resources.ResourceManager( StringDecoder.Lookup( 1450672596 ), typeof( Resources3 ).Assembly );
            resourceManager = manager;
        }
        return resourceManager;
    }

    internal static global::System.Globalization.CultureInfo GetCulture() {
        return culture;
    }

    internal static void SetCulture( global::System.Globalization.CultureInfo value ) {
        culture = value;
    }

}
