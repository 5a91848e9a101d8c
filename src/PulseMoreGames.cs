/*
 * Makes the object pulse in scale every frame and opens a store search when it is clicked.
 */
using UnityEngine;

public class PulseMoreGames : MonoBehaviour
{
	private void Update()
	{
		if (base.transform.localScale.x <= 1.9f)
		{
			this.pulse = 0.5f;
		}
		if (base.transform.localScale.x >= 2f)
		{
			this.pulse = -0.5f;
		}
		// Both axes grow or shrink by pulse per second, but only x is checked against the bounds,
		// so y just follows x's direction.
		base.transform.localScale = new Vector2(base.transform.localScale.x + Time.deltaTime * this.pulse, base.transform.localScale.y + Time.deltaTime * this.pulse);
	}

	private void OnMouseDown()
	{
		Application.OpenURL("market://search?q=Selvolia+Games");
	}

	/// <summary>
	/// The first frames shrink at 1 per second until x drops to 1.9 or below, after which it
	/// switches between ±0.5.
	/// </summary>
	private float pulse = -1f;
}
