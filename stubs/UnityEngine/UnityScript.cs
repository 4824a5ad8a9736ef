// Stand-in for the UnityScript runtime that the converted scripts import: parseFloat, and the
// Boo.Lang.Runtime namespace that test2.cs names in a using line.
namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static float parseFloat(int value) { return value; }
		public static float parseFloat(float value) { return value; }
		public static float parseFloat(string value) { return float.Parse(value, System.Globalization.CultureInfo.InvariantCulture); }
	}
}

namespace Boo.Lang.Runtime
{
	internal static class RuntimeServices { }
}
