/*
 * Shows one ground surface based on a saved "Roost" preference and picks which impact effect to
 * spawn on hard landings. Start restores the surface from the preference, and entering a tagged
 * trigger switches the surface and saves the new choice. The collision callbacks keep Grounded up
 * to date, so a fast downward impact while airborne instantiates the chosen effect.
 */
using UnityEngine;

public class RoostSwitcher : MonoBehaviour
{
    /// <summary>
    /// Surface objects toggled for each roost; the HardHit prefabs are the landing effects, and
    /// HardHit is shared by Grass and Dust.
    /// </summary>
    public GameObject Sand, Dust, RedDust, Grass, Rocks, Snow, HardHit, HardHitRed, HardHitSnow, HardHitSand;
    /// <summary>
    /// Effect spawned on a hard impact; it is set only by a matching Start or trigger branch.
    /// </summary>
    private GameObject TheHit;
    private string RoostPref;
    public bool Grounded;
    /// <summary>
    /// Set on every frame of ongoing contact and cleared when a contact ends.
    /// </summary>
    void OnCollisionStay2D(Collision2D other)
    {
        Grounded = true;
    }
    void OnCollisionExit2D(Collision2D other)
    {
        Grounded = false;
    }
    void Start()
    {
        // Falls back to Dust when no preference has been saved.
        if (PlayerPrefs.HasKey("Roost"))
        {
            RoostPref = PlayerPrefs.GetString("Roost");
        }
        else
            RoostPref = "Dust";
        // Each branch activates the matching surface, and Rocks stay on only for Grass, Dust and
        // RedDust. A saved value outside the five names matches no branch, so the scene state and
        // TheHit stay as they were.
        if (RoostPref == "Sand")
        {
            Sand.SetActive(true);
            Dust.SetActive(false);
            RedDust.SetActive(false);
            Grass.SetActive(false);
            Rocks.SetActive(false);
            Snow.SetActive(false);
            TheHit = HardHitSand;
        }
        if (RoostPref == "Grass")
        {
            Sand.SetActive(false);
            Dust.SetActive(false);
            RedDust.SetActive(false);
            Grass.SetActive(true);
            Rocks.SetActive(true);
            Snow.SetActive(false);
            TheHit = HardHit;

        }
        if (RoostPref == "Dust")
        {
            Sand.SetActive(false);
            Dust.SetActive(true);
            RedDust.SetActive(false);
            Grass.SetActive(false);
            Rocks.SetActive(true);
            Snow.SetActive(false);
            TheHit = HardHit;

        }
        if (RoostPref == "RedDust")
        {
            Sand.SetActive(false);
            Dust.SetActive(false);
            RedDust.SetActive(true);
            Grass.SetActive(false);
            Rocks.SetActive(true);
            Snow.SetActive(false);
            TheHit = HardHitRed;

        }
        if (RoostPref == "Snow")
        {
            Sand.SetActive(false);
            Dust.SetActive(false);
            RedDust.SetActive(false);
            Grass.SetActive(false);
            Rocks.SetActive(false);
            Snow.SetActive(true);
            TheHit = HardHitSnow;

        }
    }
    /// <summary>
    /// Uses the same mapping as Start, keyed on the trigger's tag, and saves the choice so the next
    /// Start restores it. Any other tag changes nothing.
    /// </summary>
    void OnTriggerEnter2D(Collider2D c)
    {
        if (c.tag == "Sand")
        {
            Sand.SetActive(true);
            Dust.SetActive(false);
            RedDust.SetActive(false);
            Grass.SetActive(false);
            Rocks.SetActive(false);
            Snow.SetActive(false);
            PlayerPrefs.SetString("Roost", "Sand");
            TheHit = HardHitSand;

        }
        if (c.tag == "Grass")
        {
            Sand.SetActive(false);
            Dust.SetActive(false);
            RedDust.SetActive(false);
            Grass.SetActive(true);
            Rocks.SetActive(true);
            Snow.SetActive(false);
            PlayerPrefs.SetString("Roost", "Grass");
            TheHit = HardHit;

        }
        if (c.tag == "Dust")
        {
            Sand.SetActive(false);
            Dust.SetActive(true);
            RedDust.SetActive(false);
            Grass.SetActive(false);
            Rocks.SetActive(true);
            Snow.SetActive(false);
            PlayerPrefs.SetString("Roost", "Dust");
            TheHit = HardHit;

        }
        if (c.tag == "RedDust")
        {
            Sand.SetActive(false);
            Dust.SetActive(false);
            RedDust.SetActive(true);
            Grass.SetActive(false);
            Rocks.SetActive(true);
            Snow.SetActive(false);
            PlayerPrefs.SetString("Roost", "RedDust");
            TheHit = HardHitRed;

        }
        if (c.tag == "Snow")
        {
            Sand.SetActive(false);
            Dust.SetActive(false);
            RedDust.SetActive(false);
            Grass.SetActive(false);
            Rocks.SetActive(false);
            Snow.SetActive(true);
            PlayerPrefs.SetString("Roost", "Snow");
            TheHit = HardHitSnow;
        }
    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        // Unity calls Enter before Stay on first contact, so Grounded is still false when landing
        // from the air. A relative y velocity of -80 spawns the effect, and -60 does not.
        if (collision.relativeVelocity.y < -75f  && !Grounded)
        {
            // Spawned at this object's position with no rotation.
            Instantiate(TheHit, transform.position, Quaternion.identity);
        }
    }
}
