/*
 * Lazily creates a hidden game object carrying this component and returns that single shared
 * instance.
 */
using UnityEngine;

namespace I2.Loc
{
	public class CoroutineManager : MonoBehaviour
	{
		private static CoroutineManager mInstance;

		public static CoroutineManager pInstance
		{
			get
			{
				// Unity's overloaded null check also treats a destroyed instance as null, so a new
				// host is built then.
				if (mInstance == null)
				{
					GameObject go = new GameObject("GoogleTranslation");
					go.hideFlags = go.hideFlags | HideFlags.HideAndDontSave;
					mInstance = go.AddComponent<CoroutineManager>();
				}
				return mInstance;
			}
		}
	}
}
