// Stand-in for the Unity engine's AndroidJavaObject (the native Android SDK side): logs each call and answers nothing.
namespace UnityEngine
{
	public partial class AndroidJavaObject
	{
		internal readonly string m_ClassName;

		public AndroidJavaObject(string className, params object[] args)
		{
			m_ClassName = className;
			NativeLog.Write("new " + className, args);
		}

		internal AndroidJavaObject(string className, bool quiet)
		{
			m_ClassName = className;
		}

		public void Call(string methodName, params object[] args)
		{
			NativeLog.Write(m_ClassName + "." + methodName, args);
		}

		public void CallStatic(string methodName, params object[] args)
		{
			NativeLog.Write(m_ClassName + "." + methodName, args);
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			NativeLog.Write(m_ClassName + "." + methodName, args);
			return Answer<T>(methodName);
		}

		public T GetStatic<T>(string fieldName)
		{
			NativeLog.Write(m_ClassName + "." + fieldName, null);
			return Answer<T>(fieldName);
		}

		/// <summary>No Java side runs: a Java object answer is a handle that logs its own calls; every other answer is the default.</summary>
		static T Answer<T>(string member)
		{
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject(member, true);
			return default(T);
		}
	}
}
