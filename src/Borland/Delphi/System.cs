/*
 * Defines the runtime error exceptions, a text device that opens and closes reader and writer
 * streams for a Text record, and the code-behind of a small forms-login web site. Nearly every
 * type carries a nested class-reference type whose static constructor builds its Instance and then
 * forces the outer type's static constructor. That constructor in turn forces a unit type's static
 * constructor, so touching any of these types sets up its unit first. The login control compares
 * the entered credentials with two application settings. On a match it sets a session
 * authentication cookie and redirects to Welcom.aspx, and otherwise it redirects to
 * ErrorPage.aspx. The welcome page sends unauthenticated requests back to WebForm1.aspx.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Delphi {
    /// <summary>
    /// Root of the runtime error exceptions. EDiskFull and EInvalidInput derive from it, so a
    /// handler that catches ERuntimeError also catches both.
    /// </summary>
    [TUnitName("Borland.Delphi.System")]
    public class ERuntimeError : Exception {
        /// <summary>
        /// Forces the unit type's static constructor before this exception is first used.
        /// RunClassConstructor runs a static constructor at most once, so later triggers from the
        /// other types in this file add no further work.
        /// </summary>
        static ERuntimeError() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }
        public ERuntimeError() {
        }
        public ERuntimeError(string message)
            : base(message) {
        }
        public ERuntimeError(string message, Exception innerException)
            : base(message, innerException) {
        }
        /// <summary>
        /// The class reference of ERuntimeError, the root of the runtime errors' class references.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class RuntimeErrorClass : Borland.Delphi.TClass {
            /// <summary>
            /// Assigned once by the static constructor below. The subclass references read it to
            /// fill FClassParent, which makes this class's static constructor run first if it has
            /// not yet run.
            /// </summary>
            public static ERuntimeError.RuntimeErrorClass Instance;
            public RuntimeErrorClass() {
                // The type handle ties this reference to the .NET type it stands for. Unlike its
                // subclasses, this root reference sets no FClassParent.
                FInstanceTypeHandle = typeof(ERuntimeError).TypeHandle;
            }
            static RuntimeErrorClass() {
                Instance = new ERuntimeError.RuntimeErrorClass();
                // Instance is assigned before the exception type's static constructor is forced,
                // so code reached through that chain can already read Instance.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ERuntimeError).TypeHandle);
            }
            /// <summary>
            /// Virtual so that a call through a RuntimeErrorClass variable holding a subclass
            /// reference builds the subclass exception. For example,
            /// EDiskFullClass.Instance.CreateInstance("x") returns an EDiskFull.
            /// </summary>
            public virtual object CreateInstance() {
                return new ERuntimeError();
            }
            public virtual object CreateInstance(string message) {
                return new ERuntimeError(message);
            }
            public virtual object CreateInstance(string message, Exception innerException) {
                return new ERuntimeError(message, innerException);
            }
        }
    }
    /// <summary>
    /// Derives from ERuntimeError and adds no members of its own, so it differs from its base only
    /// by its type and its class reference.
    /// </summary>
    [TUnitName("Borland.Delphi.System")]
    public class EDiskFull : ERuntimeError {
        static EDiskFull() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }
        public EDiskFull() {
        }
        public EDiskFull(string message)
            : base(message) {
        }
        public EDiskFull(string message, Exception innerException)
            : base(message, innerException) {
        }
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class EDiskFullClass : ERuntimeError.RuntimeErrorClass {
            public static EDiskFull.EDiskFullClass Instance;
            public EDiskFullClass() {
                FInstanceTypeHandle = typeof(EDiskFull).TypeHandle;
                // Links this reference to the ERuntimeError reference, which mirrors the
                // exception's own base class. Reading the parent's Instance triggers that class's
                // static constructor if it has not run yet.
                FClassParent = ERuntimeError.RuntimeErrorClass.Instance;
            }
            static EDiskFullClass() {
                Instance = new EDiskFull.EDiskFullClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EDiskFull).TypeHandle);
            }
            /// <summary>
            /// These overrides make creation through a base RuntimeErrorClass reference yield an
            /// EDiskFull rather than a plain ERuntimeError.
            /// </summary>
            public override object CreateInstance() {
                return new EDiskFull();
            }
            public override object CreateInstance(string message) {
                return new EDiskFull(message);
            }
            public override object CreateInstance(string message, Exception innerException) {
                return new EDiskFull(message, innerException);
            }
        }
    }
    /// <summary>
    /// A sibling of EDiskFull under ERuntimeError, built the same way; catching one of the two does
    /// not catch the other.
    /// </summary>
    [TUnitName("Borland.Delphi.System")]
    public class EInvalidInput : ERuntimeError {
        static EInvalidInput() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }
        public EInvalidInput() {
        }
        public EInvalidInput(string message)
            : base(message) {
        }
        public EInvalidInput(string message, Exception innerException)
            : base(message, innerException) {
        }
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class EInvalidInputClass : ERuntimeError.RuntimeErrorClass {
            public static EInvalidInput.EInvalidInputClass Instance;
            public EInvalidInputClass() {
                FInstanceTypeHandle = typeof(EInvalidInput).TypeHandle;
                // Uses the same parent link as EDiskFullClass, so both references sit as siblings
                // under the ERuntimeError reference.
                FClassParent = ERuntimeError.RuntimeErrorClass.Instance;
            }
            static EInvalidInputClass() {
                Instance = new EInvalidInput.EInvalidInputClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EInvalidInput).TypeHandle);
            }
            public override object CreateInstance() {
                return new EInvalidInput();
            }
            public override object CreateInstance(string message) {
                return new EInvalidInput(message);
            }
            public override object CreateInstance(string message, Exception innerException) {
                return new EInvalidInput(message, innerException);
            }
        }
    }
    /// <summary>
    /// Derives directly from Exception, not from ERuntimeError, so handlers for runtime errors do
    /// not catch it.
    /// </summary>
    [TUnitName("Borland.Delphi.System")]
    public class EClassDelegatorError : Exception {
        static EClassDelegatorError() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }
        public EClassDelegatorError() {
        }
        public EClassDelegatorError(string message)
            : base(message) {
        }
        public EClassDelegatorError(string message, Exception innerException)
            : base(message, innerException) {
        }
        /// <summary>
        /// This reference sets no FClassParent. Its CreateInstance methods are declared virtual
        /// rather than override, because it derives from TClass and not from RuntimeErrorClass.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class EClassDelegatorErrorClass : Borland.Delphi.TClass {
            public static EClassDelegatorError.EClassDelegatorErrorClass Instance;
            public EClassDelegatorErrorClass() {
                FInstanceTypeHandle = typeof(EClassDelegatorError).TypeHandle;
            }
            static EClassDelegatorErrorClass() {
                Instance = new EClassDelegatorError.EClassDelegatorErrorClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EClassDelegatorError).TypeHandle);
            }
            public virtual object CreateInstance() {
                return new EClassDelegatorError();
            }
            public virtual object CreateInstance(string message) {
                return new EClassDelegatorError(message);
            }
            public virtual object CreateInstance(string message, Exception innerException) {
                return new EClassDelegatorError(message, innerException);
            }
        }
    }
    /// <summary>
    /// Maps numeric mode codes on a Text record to an open StreamReader or StreamWriter. Both
    /// methods end by returning 0, so a failure reaches the caller only as an exception thrown by a
    /// stream constructor or a close.
    /// </summary>
    internal class TextDeviceFactory : ITextDeviceFactory {
        public int Open(Text t, ushort Mode) {
            // Acts only when the current mode minus 55217 is at most 2. For example, a current
            // mode of 55218 gives 1 and passes, while 55220 gives 3 and leaves the record and its
            // streams untouched.
            if (t.Mode - 55217 <= 2) {
                if (Mode == 55217) {
                    // Reads through the unit's AnsiEncoding, with byte-order-mark detection turned
                    // on by the last argument, so a file that starts with a Unicode BOM is read in
                    // that encoding instead. The writer reference is cleared, not closed.
                    t.Reader = new System.IO.StreamReader(t.Filename, Borland.Delphi.Units.System.AnsiEncoding, true);
                    t.Writer = null;
                } else {
                    // Both 55218 and 55219 pass this mask, since 55219 differs from 55218 only in
                    // its lowest bit. 55219 appends to the file and 55218 overwrites it. The
                    // writer uses StreamWriter's default encoding, not AnsiEncoding.
                    if ((Mode & 55218) == 55218) {
                        t.Writer = new System.IO.StreamWriter(t.Filename, (Mode == 55219));
                        t.Reader = null;
                    }
                }
                // The new mode is always stored. This includes modes
                // that matched neither branch and opened no stream.
                t.Mode = Mode;
            }
            // The result is 0 whether or not a stream was opened, so callers can't tell from it
            // which branch ran.
            return 0;
        }
        /// <summary>
        /// This closes the underlying streams of whichever side is open, flushing the writer's
        /// buffered text first. It then clears both sides and resets the mode to 55216, and it
        /// always returns 0.
        /// </summary>
        public int Close(Text t) {
            // The cast needs Reader to be a StreamReader, which is what Open stores. Closing its
            // BaseStream releases the underlying file.
            if (t.Reader != null) {
                ((System.IO.StreamReader)t.Reader).BaseStream.Close();
            }
            if (t.Writer != null) {
                t.Writer.Close();
            }
            t.Reader = null;
            t.Writer = null;
            t.Mode = 55216;
            return 0;
        }
        public TextDeviceFactory() {
        }
        /// <summary>
        /// Delegates to TObjectHelper. The class-level helpers below do the same and take the class
        /// reference as an explicit Self argument instead of an instance.
        /// </summary>
        public void Free() {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(TClass))]
        public TClass ClassType() {
            return TObjectHelper.ClassType(this);
        }
        [TMethod(4u)]
        public static string ClassName(TextDeviceFactoryClass Self) {
            return TObjectHelper.ClassName(Self);
        }
        [TMethod(4u)]
        public static bool ClassNameIs(TextDeviceFactoryClass Self, [System.Runtime.InteropServices.In] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethod(4u)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(TextDeviceFactoryClass Self) {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethod(4u)]
        public static Type ClassInfo(TextDeviceFactoryClass Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethod(4u)]
        public static bool InheritsFrom(TextDeviceFactoryClass Self, TClass AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethod(4u)]
        public static MemberInfo MethodAddress(TextDeviceFactoryClass Self, [System.Runtime.InteropServices.In] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethod(4u)]
        public static string MethodName(TextDeviceFactoryClass Self, MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// Like the exception types, this forces the unit's static constructor before the factory
        /// is first used.
        /// </summary>
        static TextDeviceFactory() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        protected internal class TextDeviceFactoryClass : TClass {
            public static TextDeviceFactory.TextDeviceFactoryClass Instance;
            public TextDeviceFactoryClass() {
                FInstanceTypeHandle = typeof(TextDeviceFactory).TypeHandle;
            }
            static TextDeviceFactoryClass() {
                Instance = new TextDeviceFactory.TextDeviceFactoryClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TextDeviceFactory).TypeHandle);
            }
            public virtual object CreateInstance() {
                return new TextDeviceFactory();
            }
        }
    }
}
namespace Global {
    [TUnitName("Global")]
    public class TGlobal : System.Web.HttpApplication {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class TGlobalClass : Borland.Delphi.TClass {
            public static TGlobal.TGlobalClass Instance;
            public TGlobalClass() {
                FInstanceTypeHandle = typeof(TGlobal).TypeHandle;
            }
            static TGlobalClass() {
                Instance = new TGlobal.TGlobalClass();
                // As with the other references, Instance exists before the TGlobal static
                // constructor, and through it the Global unit's, is forced.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGlobal).TypeHandle);
            }
            public virtual object CreateInstance() {
                return new TGlobal();
            }
        }
        private void InitializeComponent() {
        }
        /// <summary>
        /// Forces the UCLogin unit's static constructor when the application starts, so its setup
        /// is done when requests are handled and is not left to first use.
        /// </summary>
        protected void Application_Start(object sender, EventArgs e) {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(UCLogin.Units.UCLogin).TypeHandle);
        }
        protected void Session_Start(object sender, EventArgs e) {
        }
        protected void Application_BeginRequest(object sender, EventArgs e) {
        }
        protected void Application_EndRequest(object sender, EventArgs e) {
        }
        protected void Application_AuthenticateRequest(object sender, EventArgs e) {
        }
        protected void Application_Error(object sender, EventArgs e) {
        }
        protected void Session_End(object sender, EventArgs e) {
        }
        protected void Application_End(object sender, EventArgs e) {
        }
        /// <summary>
        /// InitializeComponent is empty, so constructing an application instance attaches no event
        /// handlers.
        /// </summary>
        public TGlobal() {
            InitializeComponent();
        }
        static TGlobal() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Global.Units.Global).TypeHandle);
        }
    }
}
namespace WebForm1 {
    /// <summary>
    /// The page that the welcome page redirects unauthenticated requests to. Its load handler does
    /// nothing.
    /// </summary>
    [TUnitName("WebForm1")]
    public class TWebForm1 : System.Web.UI.Page {
        private void InitializeComponent() {
            this.Load += new System.EventHandler(this.Page_Load);
        }
        private void Page_Load(object sender, EventArgs e) {
        }
        /// <summary>
        /// Attaches Page_Load before base.OnInit raises Init, so the handler is in place when the
        /// page raises Load later in its life cycle.
        /// </summary>
        protected override void OnInit(EventArgs e) {
            InitializeComponent();
            base.OnInit(e);
        }
        static TWebForm1() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WebForm1.Units.WebForm1).TypeHandle);
        }
        public TWebForm1() {
        }
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TWebForm1Class : Borland.Delphi.TClass {
            public static TWebForm1.TWebForm1Class Instance;
            public TWebForm1Class() {
                FInstanceTypeHandle = typeof(TWebForm1).TypeHandle;
            }
            static TWebForm1Class() {
                Instance = new TWebForm1.TWebForm1Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWebForm1).TypeHandle);
            }
            public virtual object CreateInstance() {
                return new TWebForm1();
            }
        }
    }
}
namespace UserControlLogin {
    [TUnitName("UserControlLogin")]
    public class TWebUserControl1 : System.Web.UI.UserControl {
        /// <summary>
        /// InitializeComponent and LoginButton_Click dereference these fields, so LoginButton and
        /// both text boxes must be assigned before OnInit runs.
        /// </summary>
        protected System.Web.UI.WebControls.Panel LoginPanel;
        protected System.Web.UI.WebControls.TextBox tbUserName;
        protected System.Web.UI.WebControls.TextBox tbPassword;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Button LoginButton;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;

        private void InitializeComponent() {
            this.LoginButton.Click += new System.EventHandler(this.LoginButton_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        private void LoginButton_Click(object sender, EventArgs e) {
            // Passes the text box values as typed. Either way, DoLogin ends the request with a
            // redirect.
            DoLogin(this.tbUserName.Text, this.tbPassword.Text);
        }

        private void Page_Load(object sender, EventArgs e) {
        }

        protected override void OnInit(EventArgs e) {
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// The pair is checked against the UserName and Password settings of Web.config. The user
        /// name is compared case-insensitively, but the password is compared ordinally and so is
        /// case-sensitive. A null argument compares unequal and leads to the error page.
        /// </summary>
        internal void DoLogin(string UserName, string Password) {
            // Compare with true ignores case using the current culture, so "Admin" matches
            // "ADMIN". CompareOrdinal compares character codes, so "Secret" and "secret" differ.
            if (string.Compare(UserName, System.Web.Configuration.WebConfigurationManager.AppSettings["UserName"], true) == 0 && 
                string.CompareOrdinal(Password, System.Web.Configuration.WebConfigurationManager.AppSettings["Password"]) == 0) {
                // Passing false makes the cookie last only for the browser session. The Welcom
                // page's IsAuthenticated check relies on this cookie.
                System.Web.Security.FormsAuthentication.SetAuthCookie(UserName, false);
                // Redirect with one argument ends the current response, so nothing after it in
                // this request runs.
                Response.Redirect("Welcom.aspx");
            } else {
                Response.Redirect("ErrorPage.aspx");
            }
        }

        static TWebUserControl1() {
            // Forces the UserControlLogin unit's static constructor before the control is first
            // used, following the same pattern as the pages.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(UserControlLogin.Units.UserControlLogin).TypeHandle);
        }
        public TWebUserControl1() {
        }
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TWebUserControl1Class : Borland.Delphi.TClass {
            public static TWebUserControl1.TWebUserControl1Class Instance;
            public TWebUserControl1Class() {
                FInstanceTypeHandle = typeof(TWebUserControl1).TypeHandle;
            }
            /// <summary>
            /// Builds Instance first, then forces TWebUserControl1's static constructor and with it
            /// the UserControlLogin unit's.
            /// </summary>
            static TWebUserControl1Class() {
                Instance = new TWebUserControl1.TWebUserControl1Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWebUserControl1).TypeHandle);
            }
            public virtual object CreateInstance() {
                return new TWebUserControl1();
            }
        }
    }
}
namespace Welcom {
    [TUnitName("Welcom")]
    public class TWebForm2 : System.Web.UI.Page {
        private void InitializeComponent() {
            this.Load += new System.EventHandler(this.Page_Load);
        }
        private void Page_Load(object sender, EventArgs e) {
            // A request with no authenticated identity, such as one without the cookie that
            // DoLogin sets, is sent to WebForm1.aspx. Authenticated requests go on to render the
            // page.
            if (!User.Identity.IsAuthenticated) {
                Response.Redirect("WebForm1.aspx");
            }
        }
        protected override void OnInit(EventArgs e) {
            InitializeComponent();
            base.OnInit(e);
        }
        static TWebForm2() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Welcom.Units.Welcom).TypeHandle);
        }
        public TWebForm2() {
        }
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class WelcomPageClass : Borland.Delphi.TClass {
            public static TWebForm2.WelcomPageClass Instance;
            public WelcomPageClass() {
                FInstanceTypeHandle = typeof(TWebForm2).TypeHandle;
            }
            static WelcomPageClass() {
                Instance = new TWebForm2.WelcomPageClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWebForm2).TypeHandle);
            }
            public virtual object CreateInstance() {
                return new TWebForm2();
            }
        }
    }
}
namespace ErrorPage {
    /// <summary>
    /// Shares the name TWebForm2 with the welcome page class. Only the namespaces keep them apart,
    /// so code that sees both must qualify which one it means.
    /// </summary>
    [TUnitName("ErrorPage")]
    public class TWebForm2 : System.Web.UI.Page {
        protected System.Web.UI.WebControls.Label Label1;

        private void InitializeComponent() {
            this.Load += new System.EventHandler(this.Page_Load);
        }

        /// <summary>
        /// No code runs on load, and the page makes no authentication check of its own, so it
        /// renders for any request.
        /// </summary>
        private void Page_Load(object sender, EventArgs e) {
        }

        protected override void OnInit(EventArgs e) {
            InitializeComponent();
            base.OnInit(e);
        }
        static TWebForm2() {
            // Forces the ErrorPage unit's static constructor, which keeps this page's unit setup
            // separate from the Welcom unit despite the shared class name.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ErrorPage.Units.ErrorPage).TypeHandle);
        }
        public TWebForm2() {
        }
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class ErrorPageClass : Borland.Delphi.TClass {
            public static TWebForm2.ErrorPageClass Instance;
            public ErrorPageClass() {
                FInstanceTypeHandle = typeof(TWebForm2).TypeHandle;
            }
            /// <summary>
            /// Builds Instance first, then forces this TWebForm2's static constructor and with it
            /// the ErrorPage unit's.
            /// </summary>
            static ErrorPageClass() {
                Instance = new TWebForm2.ErrorPageClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWebForm2).TypeHandle);
            }
            public virtual object CreateInstance() {
                return new TWebForm2();
            }
        }
    }
}
