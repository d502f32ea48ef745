using Borland.Delphi;
using Global.Units;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Borland.Delphi.Units;
using Welcom.Units;
using WebForm1.Units;
using ErrorPage.Units;
using UserControlLogin.Units;

namespace UCLogin.Units
{
	public sealed class UCLogin
	{
		public static void Initialization()
		{
		}

		/// <summary>
		/// Startup entry: initializes each unit in a fixed order before Initialization runs.
		/// RunClassConstructor runs a type's static constructor at most once, so units already
		/// initialized are skipped.
		/// </summary>
		static UCLogin()
		{
			// The runtime unit must come first because every later unit depends on it.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			// Global comes before the page units, which all import Global.Units.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Global.Units.Global).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::WebForm1.Units.WebForm1).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::UserControlLogin.Units.UserControlLogin).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Welcom.Units.Welcom).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ErrorPage.Units.ErrorPage).TypeHandle);
			// Runs only after every listed unit has been initialized.
			Initialization();
		}
	}
}
