/*
 * Animates one reward icon flying into its counter. Start places the icon at a scattered point
 * around center and moves it under the tagged target for its type. It then tweens the icon to that
 * target, shrinks it and destroys it. Update destroys it after 3 seconds, whichever happens first.
 */
using UnityEngine;
using DG.Tweening;

public class MyGoldBoom : MonoBehaviour
{
    public static MyGoldBoom instance;

    public int r = 250;
    //半径
    public int x_Value = 200;
    //x轴的半径
    public Vector3 center;
    //园的中心

    /// <summary>
    /// 0:Gold,1:Diamond,2:Exp
    /// </summary>
    public int type;

    public Vector3 firstPoint;
    private Vector3 targetPoint;
    private float time = 0;
    void Start()
    {
        int x = MyTools.GetNewNumber(x_Value);
        // y is the height of the circle of radius r at x and bounds the vertical offset: with r
        // 250 and x 150, y is sqrt(62500 - 22500) = 200.
        int y = (int)Mathf.Sqrt(r * r - x * x);
        int n = MyTools.GetNewNumber(y);
        if (MyTools.GetNewNumber(2) == 1)
            x = -x;
        if (MyTools.GetNewNumber(2) == 1)
            n = -n;
        firstPoint = new Vector3(center.x + x, center.y + n, center.z);
        transform.localPosition = firstPoint;

        if (type == 0)
        {
            // Assigning parent keeps the world position, so the icon starts where it was placed,
            // and DOLocalMove to zero flies it to the target's origin.
            transform.parent = GameObject.FindWithTag("GoldImage").transform;
        }
        else if (type == 1)
        {
            transform.parent = GameObject.FindWithTag("flyDiamond").transform;
        }
        else if (type == 2)
        {
            transform.parent = GameObject.FindWithTag("flyExp").transform;
        }
        //2d
        transform.localScale = new Vector3(0.42f, 0.42f, 0.42f);

        Vector2 ss = Camera.main.WorldToScreenPoint(transform.position);
        Vector2 tt = Camera.main.WorldToScreenPoint(transform.parent.position);

        // Duration is screen distance divided by speed, so the icon moves at a steady on-screen
        // pace: 600 pixels at a speed of 1200 take 0.5 seconds.
        float time = Mathf.Sqrt((tt.y - ss.y) * (tt.y - ss.y) + (tt.x - ss.x) * (tt.x - ss.x)) / MyData.GoldFlySudu;


        
		Tween tween = transform.DOLocalMove(Vector3.zero, time, false).OnComplete(() =>
            {
                Tween tween1 = transform.DOScale(new Vector3(0.3f, 0.3f, 0.3f), 0.1f).OnComplete(() =>
                {
                    Destroy(gameObject);
                });
            });
        // SetUpdate(true) lets the tween run independently of Time.timeScale.
        tween.SetUpdate(true);
        tween.SetEase(Ease.InCirc);
    }

    void Update()
    {
        time += Time.deltaTime;
        if (time > 3)
        {
            Destroy(gameObject);
        }
    }
}
