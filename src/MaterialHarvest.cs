/*
 * Shows a collected material icon with a count. The icon pauses, then speeds up in a straight line
 * toward the local origin while shrinking, and destroys itself on arrival or after 10 seconds.
 * Init must be called first: it sets the sprite and starting count. When the final count is
 * larger, Init also lights a burst effect, lengthens the pause and starts a coroutine that counts
 * the number up. FixedUpdate drives the pause, the movement and the arrival check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MaterialHarvest : MonoBehaviour
{
    public MaterialHarvestUI ui;

    private float a, speed;
	Vector2 vec2;

	float originDistance;
    float timer;
    float originX, originY;

    int stop;
    bool isBoom;
    int targetstop = 6;
    bool ismove = true;

	// Use this for initialization
	public void Init(Transform parent,Sprite sprite,int num_1,int num_2)
	{
        ui = new MaterialHarvestUI(transform);
        // Starts at the parent's world position, and the next lines force local z to 0.
        transform.position = new Vector3(parent.position.x, parent.position.y);

        ui.materialImage.sprite = sprite;
        ui.numberText.text = num_1.ToString();
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0);
        ui.MatreialGoTrans.localScale = new Vector3(0.7f,0.7f,0.7f);

        a = 0.4f;
		// Unit direction toward local (0,0); it stays fixed for the whole flight.
		vec2 = Vector2.zero - (Vector2)transform.localPosition;
		vec2 = vec2.normalized;

		originDistance = Vector2.Distance(transform.localPosition, Vector2.zero);
        originX = transform.localPosition.x;
        originY = transform.localPosition.y;
        targetstop = 6;

        if (num_2 > num_1)
        {
            ui.ManyBoomEffectGo.SetActive(true);
            isBoom = true;
            // Pauses for 25 fixed steps instead of 6, which leaves time for the count-up.
            targetstop = 25;
            StartCoroutine(IeChangeNum(num_1, num_2));
        }

        stop = 0;
    }

    IEnumerator IeChangeNum(int num_1, int num_2)
    {
        for (int i = 0; i < 10; i++)
        {
            yield return null;
        }

        // Convert.ToInt32 rounds, so 3 to 50 gives 4.7, rounded to 5: the count shows 8, 13 and so
        // on up to 48, then 50 through the clamp. A gap under 5 rounds to 0 and is raised to 1.
        int changeNum = Convert.ToInt32((num_2 - num_1) / 10f);

        if(changeNum < 1)
        {
            changeNum = 1;

        }
        int newNum = num_1;

        while (newNum < num_2)
        {
            yield return null;

            newNum = newNum+ changeNum;

            if (newNum > num_2)
            {
                newNum = num_2;
            }
            ui.numberText.text = newNum.ToString();
            ui.numberText.color = new Color32(255, 255, 130,255);
        }

        yield return null;

        ui.numberText.color = new Color32(255, 255, 255, 255);

    }
	
	void FixedUpdate()
	{
        if (ismove)
        {
            timer = timer + Time.fixedDeltaTime;

            if (timer > 10)
            {
                transform.GetChild(0).gameObject.SetActive(false);
                transform.GetChild(1).gameObject.SetActive(false);

                StartCoroutine(ie());
            }

            // During the pause the icon grows by 0.03 per step for the first five steps, from 0.7
            // to 0.85.
            if (stop < targetstop)
            {
                stop++;

                if (stop < 6)
                {
                    ui.MatreialGoTrans.localScale = new Vector3(0.7f + stop * 0.03f, 0.7f + stop * 0.03f, 0.7f + stop * 0.03f);
                }

                return;
            }

            // Speed gains 0.4 on every fixed step.
            speed = speed + a;

            float b = Vector2.Distance(transform.localPosition, Vector2.zero);

            transform.localPosition = transform.localPosition + new Vector3(vec2.x * speed, vec2.y * speed, 0);

            // b is measured before this step's move, so the scale goes from 0.9 at the start
            // toward 0.5 at the origin.
            ui.MatreialGoTrans.localScale = new Vector3(0.5f + b / originDistance * 0.4f, 0.5f + b / originDistance * 0.4f, 0.5f + b / originDistance * 0.4f);

            // Arrival means both coordinates have reached or crossed zero relative to their
            // starting signs; a starting coordinate of 0 counts as crossed for that axis.
            if (transform.localPosition.x * originX <= 0)
            {
                if (transform.localPosition.y * originY <= 0)
                {
                    ismove = false;
                    transform.GetChild(0).gameObject.SetActive(false);
                    transform.GetChild(1).gameObject.SetActive(false);

                    StartCoroutine(ie());
                }
            }
        }
	}

    IEnumerator ie()
    {
        // The 0.2 s delay runs after both children have been hidden.
        yield return new WaitForSeconds(0.2f);

        Destroy(this.gameObject);
    }
}
