// Stand-in for the NGUI widgets and tweens the game's scripts use, written from those callers: a
// widget keeps the state the scripts read and set; a playing tween moves its value with scaled time
// in Update and disables itself at its end. Nothing is drawn.
using UnityEngine;

public class UITexture : MonoBehaviour
{
	public Texture mainTexture;

	public Color color = Color.white;

	/// <summary>
	/// The color's alpha, not clamped.
	/// </summary>
	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}

	/// <summary>
	/// Sizes the widget to its texture; there is no size to keep here.
	/// </summary>
	public void MakePixelPerfect()
	{
	}
}

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UIProgressBar : MonoBehaviour
{
	[SerializeField]
	float progress;

	public float value
	{
		get { return progress; }
		set { progress = System.Math.Clamp(value, 0f, 1f); }
	}
}

public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
}

public class UIDragObject : MonoBehaviour
{
}

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;

	float factor;

	float direction = 1f;

	/// <summary>
	/// The scenes keep their tweens disabled until a script plays them.
	/// </summary>
	protected UITweener()
	{
		enabled = false;
	}

	public void PlayForward()
	{
		direction = 1f;
		enabled = true;
	}

	public void PlayReverse()
	{
		direction = -1f;
		enabled = true;
	}

	public void ResetToBeginning()
	{
		factor = direction > 0f ? 0f : 1f;
		OnUpdate(factor);
	}

	void Update()
	{
		factor = Mathf.Lerp(0f, 1f, factor + direction * Time.deltaTime / duration);
		OnUpdate(factor);
		if (factor == (direction > 0f ? 1f : 0f))
		{
			enabled = false;
		}
	}

	protected abstract void OnUpdate(float f);
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	public bool worldSpace;

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos, bool worldSpace)
	{
		TweenPosition tween = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
		tween.worldSpace = worldSpace;
		tween.from = worldSpace ? go.transform.position : go.transform.localPosition;
		tween.to = pos;
		tween.duration = duration;
		tween.PlayForward();
		tween.ResetToBeginning();
		return tween;
	}

	protected override void OnUpdate(float f)
	{
		if (worldSpace)
		{
			transform.position = Vector3.Lerp(from, to, f);
		}
		else
		{
			transform.localPosition = Vector3.Lerp(from, to, f);
		}
	}
}

public class TweenRotation : UITweener
{
	public Vector3 from, to;

	protected override void OnUpdate(float f)
	{
		transform.localRotation = Quaternion.Euler(Vector3.Lerp(from, to, f));
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = new Vector3(1f, 1f, 1f), to = new Vector3(1f, 1f, 1f);

	protected override void OnUpdate(float f)
	{
		transform.localScale = Vector3.Lerp(from, to, f);
	}
}

public class TweenAlpha : UITweener
{
	public float from = 1f, to = 1f;

	float value = 1f;

	/// <summary>
	/// The tween's current value: the alpha of the UITexture beside it, if there is one.
	/// </summary>
	public float alpha
	{
		get { return GetComponent<UITexture>() ? GetComponent<UITexture>().alpha : value; }
	}

	protected override void OnUpdate(float f)
	{
		value = Mathf.Lerp(from, to, f);
		if (GetComponent<UITexture>())
		{
			GetComponent<UITexture>().alpha = value;
		}
	}
}
