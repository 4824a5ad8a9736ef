// Stand-in for the UnityScript runtime that the converted scripts call: parseFloat.
namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static float parseFloat(int value) { return value; }
	}
}
