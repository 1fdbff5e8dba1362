using UnityEngine;

/// <summary>
/// Removes a flying gold / diamond / experience effect once its pieces have flown off.
/// state: 1 gold, 2 diamond, 3 experience.
/// </summary>
public class DestorySelfFlyGold : MonoBehaviour
{
    public int state;
    private float timer;

    void Update()
    {
        // Unscaled, like the flight of the pieces (MyGoldBoom); they fall back after 3 s.
        timer += Time.unscaledDeltaTime;
        if (timer > 3f)
        {
            Destroy(gameObject);
        }
    }
}
