#pragma warning disable 1591
/// <summary>
///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
/// </summary>
// Этот класс создан автоматически классом StronglyTypedResourceBuilder
// с помощью такого средства, как ResGen или Visual Studio.
// Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
// с параметром /str или перестройте свой проект VS.
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class ResourceText {
    
    private static global::System.Resources.ResourceManager _resourceMan;
    
    private static global::System.Globalization.CultureInfo _resourceCulture;
    
	[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncallableCode")]
	internal static global::System.Resources.ResourceManager GetResourceManager() {
		if (object.ReferenceEquals(_resourceMan, null)) {
			global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AltaNo.Extensions.Pdf.Lang", typeof(ResourceText).Assembly);
			_resourceMan = temp;
		}
		return _resourceMan;
	}
	
	/// <summary>
	///   Перезаписывает свойство CurrentUICulture текущего потока для всех
	///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncallableCode")]
	internal static global::System.Globalization.CultureInfo GetCulture() {
		return _resourceCulture;
	}
	
	[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncallableCode")]
	internal static void SetCulture(global::System.Globalization.CultureInfo value) {
		_resourceCulture = value;
	}
}
#pragma warning restore 1591
