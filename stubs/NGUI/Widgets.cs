// Stand-in for NGUI's widgets and controls: they hold the values the game gives them; nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int width = 100;

	public float alpha {
		get { return color.a; }
		set { color.a = value; }
	}
}

public class UILabel : UIWidget
{
	public string text = "";
	public FontStyle fontStyle;
	public int spacingX;
}

public class UISprite : UIWidget
{
	public string spriteName = "";
	public float fillAmount = 1f;
}

// NGUI 2 name, used by the older files.
public class UISlicedSprite : UISprite
{
}

public class UITexture : UIWidget
{
	public Material material;
}

public class UIProgressBar : MonoBehaviour
{
	public float value = 1f;
}

public class UISlider : UIProgressBar
{
}

public class UIToggle : MonoBehaviour
{
	public bool startsActive;
	public bool value;

	void Start() { value = startsActive; }
}

// NGUI 2 name of UIToggle, used by the older files.
public class UICheckbox : MonoBehaviour
{
	public bool startsChecked;
	public bool isChecked;

	void Start() { isChecked = startsChecked; }
}

public class UIPanel : MonoBehaviour
{
}

public class UIAtlas : MonoBehaviour
{
}

public class UICamera : MonoBehaviour
{
}
