#pragma warning disable 1591
namespace Coptic.Droid
{
	// The ids of Resources/, as the Android build generates them.
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		public partial class Drawable
		{
			public const int logo = 2130837507;
		}

		public partial class Layout
		{
			public const int Tabbar = 2130903040;
			public const int Toolbar = 2130903041;
		}
	}
}
