using UnityEngine;

/// <summary>
/// Removes a flying gold / diamond / experience effect once its pieces have flown off, and brings the
/// top bar's counter it flew to up to the amount already added (the NotSynchronize changes leave it).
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
            if (MainInterfaceNew.Instance != null) // (a friend's home has no top bar of ours)
            {
                if (state == 3) MainInterfaceNew.Instance.SynchronizeExp();
                else MainInterfaceNew.Instance.Synchronize();
            }
            Destroy(gameObject);
        }
    }
}
