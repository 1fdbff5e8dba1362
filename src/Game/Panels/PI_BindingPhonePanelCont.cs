using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Settings "bind phone" page (twin of PI_SetUpPushPanelCont): opened once, then shown and hidden.
/// No binding service is called from the code, so the page only opens and closes.
/// </summary>
public class PI_BindingPhonePanelCont : MonoBehaviour
{
    public static PI_BindingPhonePanelCont Instance;

    private Transform bindingPhone;
    private Animation bindingPhoneAnim;

    public void FirstOpen()
    {
        Instance = this;
        bindingPhone = transform.Find("BindingPhone");
        bindingPhoneAnim = bindingPhone.GetComponent<Animation>();
        transform.Find("GrayBackground").GetComponent<Button>().onClick.AddListener(Close);
        bindingPhone.Find("CloseButton_2").GetComponent<Button>().onClick.AddListener(Close);
        if (!MyDictionary.dicOpenedUI.ContainsKey("PI_BindingPhonePanelCont"))
        {
            MyDictionary.dicOpenedUI.Add("PI_BindingPhonePanelCont", transform);
        }
        OpenAgain();
    }

    public void OpenAgain()
    {
        bindingPhone.gameObject.SetActive(true);
        transform.localScale = Vector3.one;
        bindingPhoneAnim.Play("UIOpenAnimation");
    }

    private void Close()
    {
        transform.localScale = Vector3.zero;
        bindingPhone.gameObject.SetActive(false);
    }
}
