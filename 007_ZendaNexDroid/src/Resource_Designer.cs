#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesignerAttribute("ZendaNex.Droid.Resource", IsApplication=true)]
namespace ZendaNex.Droid {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.0.99")]
	public partial class Resource {
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
	}
}
#pragma warning restore 1591
