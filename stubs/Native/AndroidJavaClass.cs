// Stand-in for the Unity engine's AndroidJavaClass (the native Android SDK side): a Java class handle whose calls are logged.
namespace UnityEngine
{
	public partial class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className, true)
		{
			NativeLog.Write("class " + className, null);
		}
	}
}
