/*
 * Harvests boxes by touch and swipe, using only the first touch. Each sampled screen point is
 * raycast, and the hit object is passed to ProductionBiologyMgr2018.Harvest when the first hit's
 * name contains "HarvestBox". moveX and moveY hold the last sampled point, and (0,0) means that no
 * point has been sampled yet. A move longer than 100 pixels is split into evenly spaced samples,
 * so a fast swipe still hits the boxes it passes over.
 */
using UnityEngine;

public class BiologyHarvestBesture2018 : MonoBehaviour {
    float moveX;
    float moveY;
    int currentFingerID = -1;

    void Update()
    {
        if (Input.touchCount > 0)
        {
            if(Input.GetTouch(0).phase == TouchPhase.Began)
            {
                RaycastHit2D[] hitData = RayDetection.Ray_Detection(Input.touches[0].position);
                if (hitData != null && hitData.Length > 0 && hitData[0].collider.transform.name.Contains("HarvestBox"))
                {
                    ProductionBiologyMgr2018.Instance.Harvest(hitData[0].collider.transform);
                }
                moveX = Input.touches[0].position.x;
                moveY = Input.touches[0].position.y;
            }
            else if(Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                // The stored point is cleared when a touch ends. A Moved phase with no stored
                // point is therefore handled as the first sample, like Began.
                if(moveX == 0 && moveY == 0)
                {
                    RaycastHit2D[] hitData = RayDetection.Ray_Detection(Input.touches[0].position);
                    if (hitData != null && hitData.Length > 0 && hitData[0].collider.transform.name.Contains("HarvestBox"))
                    {
                        ProductionBiologyMgr2018.Instance.Harvest(hitData[0].collider.transform);
                    }
                    moveX = Input.touches[0].position.x;
                    moveY = Input.touches[0].position.y;
                    return;
                }
                Vector2 oldPosition = new Vector2(moveX, moveY);
                float distance = Vector2.Distance(oldPosition, Input.touches[0].position);
                // Moves of 100 pixels or less leave the stored point unchanged, so small drags add
                // up until they go past 100.
                if(distance > 100)
                {
                    Vector2 diff = Input.touches[0].position - oldPosition;
                    // For a 250-pixel move, number is 3, and the samples are taken at the current
                    // point, then 1/3 and 2/3 of the way back. The old point was already sampled
                    // earlier.
                    int number = (int)distance / 100 + 1;
                    for(int i = 0; i < number; i++)
                    {
                        RaycastHit2D[] hitData = RayDetection.Ray_Detection(Input.touches[0].position - diff / number * i);
                        if (hitData != null && hitData.Length > 0 && hitData[0].collider.transform.name.Contains("HarvestBox"))
                        {
                            ProductionBiologyMgr2018.Instance.Harvest(hitData[0].collider.transform);
                        }
                    }
                    moveX = Input.touches[0].position.x;
                    moveY = Input.touches[0].position.y;
                }
            }
            // This is a separate if, not an else-if, so the stored point is reset whenever the
            // first touch ends.
            if(Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                moveX = 0;
                moveY = 0;
            }
        }
    }
}
