// Stand-in for the video ad service (classic Unity Ads API shape): there is no ad network here,
// so an ad is always ready and showing one reports it as watched to the end, at once.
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
		public static bool isInitialized { get; private set; }

		public static void Initialize(string gameId, bool testMode = false) {
			isInitialized = true;
		}

		public static bool IsReady() {
			return true;
		}

		public static bool IsReady(string placementId) {
			return true;
		}

		public static void Show() {
			Show(null, null);
		}

		public static void Show(ShowOptions options) {
			Show(null, options);
		}

		public static void Show(string placementId) {
			Show(placementId, null);
		}

		public static void Show(string placementId, ShowOptions options) {
			if (options != null && options.resultCallback != null) {
				options.resultCallback(ShowResult.Finished);
			}
		}
	}
}
