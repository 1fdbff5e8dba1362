using UnityEngine;

/// <summary>Frames counted over each second of unscaled time.</summary>
public class FpsCounterTwo
{
    public int FPS;
    int frames;
    float start;

    public void Update()
    {
        frames++;
        float elapsed = Time.unscaledTime - start;
        if (elapsed >= 1f)
        {
            FPS = (int)(frames / elapsed);
            frames = 0;
            start = Time.unscaledTime;
        }
    }
}
