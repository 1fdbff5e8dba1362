/*
 * Shows a Slider's value in its child Text named Value whenever the value changes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class SliderController : MonoBehaviour
{
    private Slider slider;
    private Text txt;

    private IEnumerator Start()
    {
        // Setup waits for a later frame, so changes made before then are not shown.
        yield return new WaitForSeconds(0);
        slider = GetComponent<Slider>();
        txt = transform.Find("Value").GetComponent<Text>();
        slider.onValueChanged.AddListener(OnValueChanged);
    }

    private void OnValueChanged(float value)
    {
        // Shows the slider's new value in txt.
        txt.text = value.ToString();
    }
}
