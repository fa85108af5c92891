/*
 * Shows queued notices one after another in a slide-in label, each for NoticeTime seconds.
 * AddMission only stores a mission's text, which appears when a notice 5 reaches the front of the
 * queue.
 */
using UnityEngine;
using System.Collections.Generic;

//Notices that slide in one at a time: a found piggy bank (2) and completed missions (5).

public class Notifications : MonoBehaviour {

	public UILabel NoticeLabel;
	public TweenPosition NoticeTween;
	public float NoticeTime = 3f;

	private List<int> NoticeQueue = new List<int>();
	private List<string> MissionQueue = new List<string>();

	public void AddMission(int Mission) {
		MissionQueue.Add(Missionsets.MissionTexts[Mission]);
	}

	public void AddNoticeToQueue(int Notice) {
		NoticeQueue.Add(Notice);
		// A new display chain starts only when none is pending; otherwise the notice waits its
		// turn.
		if (!IsInvoking("NextNotice")) {
			NextNotice();
		}
	}

	void NextNotice() {
		// An empty queue hides the label and ends the chain.
		if (NoticeQueue.Count <= 0) {
			NoticeLabel.gameObject.SetActive(false);
			return;
		}
		int Notice = NoticeQueue[0];
		NoticeQueue.RemoveAt(0);

		// A notice 5 with no stored mission text, or any other number, shows the label's previous
		// text.
		if (Notice == 5 && MissionQueue.Count > 0) {
			NoticeLabel.text = "MISSION COMPLETE!\n" + MissionQueue[0];
			MissionQueue.RemoveAt(0);
		} else if (Notice == 2) {
			NoticeLabel.text = "PIGGY BANK!";
		}

		NoticeLabel.gameObject.SetActive(true);
		NoticeTween.ResetToBeginning();
		NoticeTween.Play(true);
		Invoke("NextNotice", NoticeTime);
	}
}
