/*
 * Checks the runtime pieces against each other: exception class references and their parent chain,
 * the text device's open and close cycle over a temporary file, and the name and method lookups
 * answered from a class reference.
 */
using System;
using System.IO;
using Borland.Delphi;
using Xunit;

namespace UCLogin.Tests
{
	public class RuntimeTests
	{
		[Fact]
		public void ExceptionClassReferencesCreateTheirTypeAndDescendFromRuntimeError ()
		{
			var inner = new Exception ();
			// The shared parent reference; InheritsFrom walks the FClassParent chain, so each
			// exception class must reach it going up, while the parent must not reach the child.
			var runtimeError = ERuntimeError.RuntimeErrorClass.Instance;
			ERuntimeError.RuntimeErrorClass[] classes = { EDiskFull.EDiskFullClass.Instance, EInvalidInput.EInvalidInputClass.Instance };
			Type[] types = { typeof (EDiskFull), typeof (EInvalidInput) };
			for (int i = 0; i < classes.Length; i++) {
				var e = (Exception) classes[i].CreateInstance ("m", inner);
				Assert.IsType (types[i], e);
				Assert.Equal ("m", e.Message);
				Assert.Same (inner, e.InnerException);
				Assert.Same (runtimeError, TObjectHelper.ClassParent (classes[i]));
				Assert.True (TObjectHelper.InheritsFrom (classes[i], runtimeError));
				Assert.False (TObjectHelper.InheritsFrom (runtimeError, classes[i]));
			}
		}

		[Fact]
		public void TextDeviceRewritesAppendsReadsAndCloses ()
		{
			ITextDeviceFactory device = new TextDeviceFactory ();
			var t = new Text { Filename = Path.GetTempFileName () };
			try {
				// Rewrite (55218) writes "one", then append (55219) adds "two", so reading
				// afterwards must return both lines in that order.
				foreach (var (mode, line) in new[] { ((ushort) 55218, "one"), ((ushort) 55219, "two") }) {
					Assert.Equal (0, device.Open (t, mode));
					t.Writer.WriteLine (line);
					device.Close (t);
				}
				device.Open (t, 55217);
				Assert.Equal ("one", t.Reader.ReadLine ());
				Assert.Equal ("two", t.Reader.ReadLine ());
				Assert.Equal (0, device.Close (t));
				Assert.Equal (55216, t.Mode);
				Assert.Null (t.Reader);
				Assert.Null (t.Writer);

				// A mode outside the four listed in Text's comment: Open is expected to leave it
				// as set and create no reader.
				t.Mode = 55220;
				device.Open (t, 55217);
				Assert.Equal (55220, t.Mode);
				Assert.Null (t.Reader);
			} finally {
				File.Delete (t.Filename);
			}
		}

		[Fact]
		public void ClassHelpersAnswerFromTheClassReference ()
		{
			var cls = TextDeviceFactory.TextDeviceFactoryClass.Instance;
			Assert.Same (cls, new TextDeviceFactory ().ClassType ());
			Assert.Equal ("TextDeviceFactory", TextDeviceFactory.ClassName (cls));
			// Lookups by name ignore case, while the name handed back keeps the declared spelling
			// "Open".
			Assert.True (TextDeviceFactory.ClassNameIs (cls, "textdevicefactory"));
			var open = TextDeviceFactory.MethodAddress (cls, "open");
			Assert.Equal ("Open", TextDeviceFactory.MethodName (cls, open));
			Assert.Null (TextDeviceFactory.MethodAddress (cls, "NoSuchMethod"));
		}
	}
}
