/*
 * Runs the star-rating panel. Each StarN method sets starsgiven, lights stars 1 to N at full
 * alpha, dims the rest to 0.35 and shows the submit button. SelectRating sends four or five stars
 * to WantToRate and lower ratings to a feedback prompt, whose choice calls FeedbackInstead. Both
 * routes hide the buttons 1.5 seconds later.
 */
using UnityEngine;

public class RateScript : MonoBehaviour
{
	public UISprite Star1;

	public UISprite Star2;

	public UISprite Star3;

	public UISprite Star4;

	public UISprite Star5;

	private int starsgiven;

	public GameObject FeedbackInstead;

	public GUIMaster MasterMenu;

	public GameObject ShowSubmit;

	public GameObject RatePanel;

	private void OnEnable()
	{
		// Each opening starts with all stars dimmed and submit hidden, but starsgiven keeps its
		// last value.
		FeedbackInstead.SetActive(false);
		RatePanel.SetActive(true);
		ShowSubmit.SetActive(false);
		Star1.alpha = 0.35f;
		Star2.alpha = 0.35f;
		Star3.alpha = 0.35f;
		Star4.alpha = 0.35f;
		Star5.alpha = 0.35f;
	}

	private void StarOne()
	{
		starsgiven = 1;
		Star1.alpha = 1f;
		Star2.alpha = 0.35f;
		Star3.alpha = 0.35f;
		Star4.alpha = 0.35f;
		Star5.alpha = 0.35f;
		ShowSubmit.SetActive(true);
	}

	private void StarTwo()
	{
		starsgiven = 2;
		Star1.alpha = 1f;
		Star2.alpha = 1f;
		Star3.alpha = 0.35f;
		Star4.alpha = 0.35f;
		Star5.alpha = 0.35f;
		ShowSubmit.SetActive(true);
	}

	private void StarThree()
	{
		starsgiven = 3;
		Star1.alpha = 1f;
		Star2.alpha = 1f;
		Star3.alpha = 1f;
		Star4.alpha = 0.35f;
		Star5.alpha = 0.35f;
		ShowSubmit.SetActive(true);
	}

	private void StarFour()
	{
		starsgiven = 4;
		Star1.alpha = 1f;
		Star2.alpha = 1f;
		Star3.alpha = 1f;
		Star4.alpha = 1f;
		Star5.alpha = 0.35f;
		ShowSubmit.SetActive(true);
	}

	private void StarFive()
	{
		starsgiven = 5;
		Star1.alpha = 1f;
		Star2.alpha = 1f;
		Star3.alpha = 1f;
		Star4.alpha = 1f;
		Star5.alpha = 1f;
		ShowSubmit.SetActive(true);
	}

	private void SelectRating()
	{
		// For example, 3 stars swaps to the feedback panel and returns without the delayed
		// cleanup.
		if (starsgiven < 4)
		{
			RatePanel.SetActive(false);
			FeedbackInstead.SetActive(true);
			return;
		}
		MasterMenu.WantToRate();
		Invoke("DeactivateR", 1.5f);
	}

	private void SelectedFeedback()
	{
		MasterMenu.FeedbackInstead();
		Invoke("DeactivateR", 1.5f);
	}

	private void CloseRate()
	{
		MasterMenu.MenuClose(GUIMaster.Menus.Rating);
	}

	private void DeactivateR()
	{
		ShowSubmit.SetActive(false);
		FeedbackInstead.SetActive(false);
	}
}
