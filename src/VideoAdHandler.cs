using UnityEngine.Advertisements;

/// <summary>
/// Shows a rewarded video through the ad service and reports back whether it was watched to the
/// end. Exactly one of the two callbacks is called per Show.
/// </summary>
public class VideoAdHandler {
	public delegate void VideoAdCallback();

	private VideoAdCallback onComplete;
	private VideoAdCallback onFailed;
	private bool bShowing = false;

	public bool IsLoaded() {
		return !bShowing && Advertisement.IsReady();
	}

	public void Show(VideoAdCallback onComplete, VideoAdCallback onFailed) {
		if (!IsLoaded()) {
			if (onFailed != null) {
				onFailed();
			}
			return;
		}

		this.onComplete = onComplete;
		this.onFailed = onFailed;
		bShowing = true;

		ShowOptions options = new ShowOptions();
		options.resultCallback = HandleShowResult;
		Advertisement.Show(options);
	}

	/// <summary>
	/// The callbacks are taken off before the call, since they call Clear themselves.
	/// </summary>
	private void HandleShowResult(ShowResult result) {
		VideoAdCallback callback = (result == ShowResult.Finished) ? onComplete : onFailed;
		Clear();
		if (callback != null) {
			callback();
		}
	}

	/// <summary>
	/// Forgets the last ad; the service loads the next one by itself.
	/// </summary>
	public void Clear() {
		onComplete = null;
		onFailed = null;
		bShowing = false;
	}
}
