/*
 * Loads the scene named by TheLevel on a touch start or a mouse click.
 */
using UnityEngine;

public class LevelLoader : TouchLogicV2
{
  public string TheLevel;

  public override void OnTouchBegan()
  {
    Application.LoadLevel(TheLevel);
  }

  void OnMouseDown()
  {
    Application.LoadLevel(TheLevel);
  }
}
