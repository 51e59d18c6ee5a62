// Stand-in for the video ad service: there is no ad network here, so an ad is always ready and
// showing one reports it as watched to the end, at once.
using System;

namespace UnityEngine.Advertisements {
	public enum ShowResult {
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions {
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement {
		public static bool IsReady() {
			return true;
		}

		public static void Show(ShowOptions options) {
			if (options.resultCallback != null) {
				options.resultCallback(ShowResult.Finished);
			}
		}
	}
}
