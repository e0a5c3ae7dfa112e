// Stand-in for Unity's Android bridge: there is no Java side here; making an object logs the class
// and the arguments (Toast.cs shows its toast this way).
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public AndroidJavaObject (string className, params object[] args)
		{
			Debug.Log ("Android " + className + ": " + string.Join (", ", args));
		}
	}
}
