/*
 * Keeps a static reference to the ShowModule that last ran Awake, and exposes event, user level,
 * buy, use and pay methods that take Umeng GaEventType and GA.PaySource values.
 */
using UnityEngine;
using Umeng;

public class ShowModule : MonoBehaviour
{
    private static ShowModule mInstance;

    void Awake()
    {
        mInstance = this;
    }

    /// <summary>
    /// Null until some ShowModule has run Awake.
    /// </summary>
    public static ShowModule Instance
    {
        get
        {
            return mInstance;
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void Event(int eventid)
    {
    }

    public void Event(GaEventType type, string value)
    {
    }

    public void SetUserLevel(int curLevel)
    {
    }

    public void Buy(GaEventType item, int amount, double price)
    {
    }

    public void Use(GaEventType item, int amount, double price)
    {
    }
    public void Pay(double cash,GA.PaySource source,double coin)
    {
    }

    public void Pay(double cash, GA.PaySource source, GaEventType item, int amount, double price)
    {
    }
}
