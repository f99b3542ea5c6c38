// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad service here. The viewer always watches the
// video to the end.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
		}

		public static bool IsReady()
		{
			return initialized;
		}

		public static void Show(ShowOptions options)
		{
			Console.WriteLine("[ad] video");
			options.resultCallback(ShowResult.Finished);
		}
	}
}
