using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class SliderController : MonoBehaviour
{
    private Slider slider;
    private Text txt;

    private IEnumerator Start()
    {
        // Waits one frame before the lookups below.
        yield return new WaitForSeconds(0);
        slider = GetComponent<Slider>();
        txt = transform.Find("Value").GetComponent<Text>();
        slider.onValueChanged.AddListener(OnValueChanged);
    }

    private void OnValueChanged(float value)
    {
        // This assigns only the local parameter; the slider and txt are left unchanged.
        value = MyPoolManager.currentPoint;
    }
}
