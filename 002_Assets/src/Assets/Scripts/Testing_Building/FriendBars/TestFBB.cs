/*
 * When spawn1 is set, Update clears it and starts LoadUP. LoadUP instantiates a friend bar under
 * this object, stacked 24 units below the previous one, downloads a picture, and applies it
 * through a new material built from FBShade.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TestFBB : MonoBehaviour
{
	
	public GameObject GOM;
	public bool spawn1;
	private GameObject Tmp;
	
	public Shader FBShade;
	private float yValue = 3f;

	void Start ()
	{
	}

	void Update()
	{
		if (spawn1)
		{
			spawn1 = false;
			StartCoroutine("LoadUP");
		}

	}

	IEnumerator LoadUP()
	{
		
		Tmp = (GameObject)Instantiate(GOM, new Vector3(0,3,0), Quaternion.identity);
		Tmp.transform.parent = transform;
		Tmp.transform.localPosition = new Vector3(0,yValue,0);
		
		yValue -= 24f;

		WWW www = new WWW("https://profile-images.example/friend_q.jpg");
		yield return www;
		
		Material Face = new Material(FBShade);
		Face.mainTexture = www.texture;
		www.Dispose();
		Tmp.GetComponent<FriendBar>().PictureObj.GetComponent<UITexture>().material = Face;
	}
}
