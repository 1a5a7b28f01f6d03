using UnityEngine;

/// <summary>
/// The level's GUI. Missions, when set, makes the menu open on the environment panel; the menu
/// clears it again.
/// </summary>
public class Gameguiii : MonoBehaviour
{
    public static bool Missions;
}
