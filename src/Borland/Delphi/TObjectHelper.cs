using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Borland.Delphi
{
	/// <summary>
	/// Class helpers for any object: they answer from its class reference and reflection.
	/// </summary>
	public static class TObjectHelper
	{
		private const BindingFlags AnyMember = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		public static void Free (object Self)
		{
			IDisposable d = Self as IDisposable;
			if (d != null)
				d.Dispose ();
		}

		/// <summary>
		/// The class reference nested in the object's type: the TClass subclass with a static
		/// Instance, whatever its name.
		/// </summary>
		public static TClass ClassType (object Self)
		{
			foreach (Type t in Self.GetType ().GetNestedTypes (BindingFlags.Public | BindingFlags.NonPublic)) {
				FieldInfo f = t.GetField ("Instance", BindingFlags.Public | BindingFlags.Static);
				if (t.IsSubclassOf (typeof (TClass)) && f != null) {
					RuntimeHelpers.RunClassConstructor (t.TypeHandle);
					return (TClass) f.GetValue (null);
				}
			}
			return null;
		}

		public static Type ClassInfo (TClass Self)
		{
			return Type.GetTypeFromHandle (Self.FInstanceTypeHandle);
		}

		public static string ClassName (TClass Self)
		{
			return ClassInfo (Self).Name;
		}

		public static bool ClassNameIs (TClass Self, string Name)
		{
			return string.Compare (ClassName (Self), Name, true) == 0;
		}

		public static TClass ClassParent (TClass Self)
		{
			return Self.FClassParent;
		}

		public static bool InheritsFrom (TClass Self, TClass AClass)
		{
			for (TClass c = Self; c != null; c = c.FClassParent)
				if (c == AClass)
					return true;
			return false;
		}

		/// <summary>
		/// The first method of the class with that name, in any case; null when there is none.
		/// </summary>
		public static MemberInfo MethodAddress (TClass Self, string AName)
		{
			foreach (MethodInfo m in ClassInfo (Self).GetMethods (AnyMember))
				if (string.Compare (m.Name, AName, true) == 0)
					return m;
			return null;
		}

		public static string MethodName (TClass Self, MemberInfo ACode)
		{
			return ACode.Name;
		}

		/// <summary>
		/// The value of the named field on the instance; null when there is no such field.
		/// </summary>
		public static object FieldAddress (object Self, string AName)
		{
			FieldInfo f = Self.GetType ().GetField (AName, AnyMember | BindingFlags.IgnoreCase);
			return f == null ? null : f.GetValue (Self);
		}

		/// <summary>
		/// Hands the message to the instance's DefaultHandler(ref object), where its class has one.
		/// </summary>
		public static void Dispatch (object Self, ref object Message)
		{
			MethodInfo m = Self.GetType ().GetMethod ("DefaultHandler", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof (object).MakeByRefType () }, null);
			if (m == null)
				return;
			object[] args = { Message };
			m.Invoke (Self, args);
			Message = args[0];
		}
	}
}
