// Stand-in for the Unity Ads SDK: an ad is always ready, and showing it logs a line.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool IsReady ()
		{
			return true;
		}

		public static void Show ()
		{
			Debug.Log ("Unity Ads: show ad");
		}
	}
}
