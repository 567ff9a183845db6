// Stands in for the NGUI plug-in's widgets: the label, sprite and grid that the scripts set; nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
	public Color color = new Color(1, 1, 1, 1);
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
	public Color color = new Color(1, 1, 1, 1);
}

/// <summary>
/// Empty here; NGUI's UIGrid lays out its children.
/// </summary>
public class UIGrid : MonoBehaviour
{
}
