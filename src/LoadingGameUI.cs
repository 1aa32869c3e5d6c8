/*
 * Shows a loading screen that waits `delay` seconds and then loads scene index 1 asynchronously. A
 * slider follows the load's progress, and when loading finishes the screen logs it, opens the
 * startup UI and destroys its own object.
 */
using System.Collections;
using UnityEngine;
using LWitch;
using Howin;
using UnityEngine.UI;

public class LoadingGameUI : MonoBehaviour {
	
	public UnityEngine.UI.Slider slider;
	public float delay = 1;
	private AsyncOperation async;
	private float uptime;

	void Awake() {
		HowinLog.Log("LoadingGameUI Awake");
	}

	void Start() {
		slider.value = 0;
		uptime = 0;
		HowinLog.Log("dev--LoadingGameUI   start");
		DevieceLogManager.instance.SendEnterGameStep();
		StartCoroutine(loadScene());
	}

	IEnumerator loadScene() {
		DevieceLogManager.instance.SendLoadingStart();
		// The load is not started until this wait ends, so Update skips while async is still null.
		yield return new WaitForSeconds(delay);
		async = Application.LoadLevelAsync(1);
		yield return async;
		OnGameLoaded();
		Destroy(this.gameObject);
	}

	void OnGameLoaded() {
		DevieceLogManager.instance.SendLoadingFinish();
		SelectModelUI.Show();
		ImageUtil.GetSprite("");
		MusicManager.instance.PlaySlogen();
		// Both branches show UINetworkLink, and the seven-day reward panel is added only when item
		// 1150 is held or 2001 was visited.
		if(ItemManager.instance.GetItem((ItemID)1150).Count == 0 && !SpeakSystem.instance.isVisit(2001)) {
			UINetworkLink.Show();
		} else {
			SevenDayRewardUI.Show();
			UINetworkLink.Show();
		}
	}
	void Update() {
		if (async == null)
			return;
		uptime += Time.deltaTime * 0.1f;
		SetProgress(async.progress);
	}
	public void SetProgress(float p) {
		slider.value = p;
	}
}
