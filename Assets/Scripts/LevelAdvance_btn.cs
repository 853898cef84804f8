/*
 * On start, places UI_mover at the menu Transform that matches the saved "CurrentLevel", which
 * defaults to 1. Each click raises the level by one, moves the mover 19.2 units left and saves the
 * new value, stopping once the level is 6. LevelBack_btn reads and writes the same key and moves
 * by the same step the other way, so the two buttons keep the mover and the saved level in step.
 */
using UnityEngine;

public class LevelAdvance_btn : MonoBehaviour
{

  public GameObject UI_mover;
  public Transform MenuPosOne;
  public Transform MenuPosTwo;
  public Transform MenuPosThree;
  public Transform MenuPosFour;
  public Transform MenuPosFive;
  public Transform MenuPosSix;
  public Transform MenuPosSeven;
  public Transform MenuPosEight;
  public Transform MenuPosNine;
  public Transform MenuPosTen;
  public Transform MenuPosEleven;
  public Transform MenuPosTwelve;
  public Transform MenuPosThirteen;
  public Transform MenuPosFourteen;
  public Transform MenuPosFifteen;


  private Transform ThePos;
  private Transform NewPos;
  private int CurrentLevel;
  public bool Previous = false;
  // Use this for initialization
  void Start()
  {
    // With no key yet, level 1 is used and also written, so OnMouseDown can read it later.
    if (PlayerPrefs.HasKey("CurrentLevel"))
    {
      CurrentLevel = PlayerPrefs.GetInt("CurrentLevel");
    }
    else {
      CurrentLevel = 1;
      PlayerPrefs.SetInt("CurrentLevel", 1);
    }

    if (CurrentLevel == 1) { ThePos = MenuPosOne; }
    else if (CurrentLevel == 2) { ThePos = MenuPosTwo; }
    else if (CurrentLevel == 3) { ThePos = MenuPosThree; }
    else if (CurrentLevel == 4) { ThePos = MenuPosFour; }
    else if (CurrentLevel == 5) { ThePos = MenuPosFive; }
    else if (CurrentLevel == 6) { ThePos = MenuPosSix; }
    else if (CurrentLevel == 7) { ThePos = MenuPosSeven; }
    else if (CurrentLevel == 8) { ThePos = MenuPosEight; }
    else if (CurrentLevel == 9) { ThePos = MenuPosNine; }
    else if (CurrentLevel == 10) { ThePos = MenuPosTen; }
    else if (CurrentLevel == 11) { ThePos = MenuPosEleven; }
    else if (CurrentLevel == 12) { ThePos = MenuPosTwelve; }
    else if (CurrentLevel == 13) { ThePos = MenuPosThirteen; }
    else if (CurrentLevel == 14) { ThePos = MenuPosFourteen; }
    else if (CurrentLevel == 15) { ThePos = MenuPosFifteen; }
    Debug.Log(CurrentLevel);

    // Sets the absolute position once; after this, clicks only move the mover relative to where it
    // is.
    UI_mover.transform.position = ThePos.position;
  }

  void OnMouseEnter()
  {

    transform.localScale = transform.localScale + new Vector3(0.1F, 0.1F, 0.1F);
  }

  void OnMouseExit()
  {
    transform.localScale = transform.localScale + new Vector3(-0.1F, -0.1F, -0.1F);
  }
  void Update()
  {
  }
  void OnMouseDown()
  {
    // Reads the preference rather than the field, so a change made by LevelBack_btn since Start is
    // included.
    CurrentLevel = PlayerPrefs.GetInt("CurrentLevel");
    if (CurrentLevel != 6)
    {
      CurrentLevel = CurrentLevel + 1;

      Debug.Log(CurrentLevel);


      // Each step subtracts 19.2 from x; two clicks from level 2 reach level 4 at 38.4 units left
      // of where level 2 was.
      UI_mover.transform.position = UI_mover.transform.position + new Vector3(-19.2f, 0, 0);


      PlayerPrefs.SetInt("CurrentLevel", CurrentLevel);
    }

  }
}
