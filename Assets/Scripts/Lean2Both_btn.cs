/*
 * Shows the selected sprite only while the saved "LeanStyle" preference is "Both". A click stores
 * "Both", so Lean2Buttons_btn, which reads the same key, shows itself unselected on its next
 * frame.
 */
using UnityEngine;

public class Lean2Both_btn : MonoBehaviour
{
  public Sprite theActive;
  public Sprite theInactive;
  /// <summary>
  /// Stays null until the key exists, so the button starts unselected.
  /// </summary>
  private string LeanStyle;

  void Update()
  {

    if (PlayerPrefs.HasKey("LeanStyle"))
    {
      LeanStyle = PlayerPrefs.GetString("LeanStyle");
    }
    if (LeanStyle == "Both")
    {
      gameObject.GetComponent<SpriteRenderer>().sprite = theActive;

    }
    else
    {
      gameObject.GetComponent<SpriteRenderer>().sprite = theInactive;

    }


  }

  void OnMouseEnter()
  {
    // Matched by the equal shrink on exit, so hovering leaves no lasting size change.
    transform.localScale = transform.localScale + new Vector3(0.05F, 0.05F, 0.05F);
  }

  void OnMouseExit()
  {
    transform.localScale = transform.localScale + new Vector3(-0.05F, -0.05F, -0.05F);
  }

  void OnMouseDown()
  {
    PlayerPrefs.SetString("LeanStyle", "Both");
    gameObject.GetComponent<SpriteRenderer>().sprite = theActive;

  }
}
