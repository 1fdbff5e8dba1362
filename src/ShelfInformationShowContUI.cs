/*
 * Caches the shelf popup's parts by fixed paths under the given transform. The constructor throws
 * if a path is missing, since GetComponent is then called on null. Content_4Go and Content_4 refer
 * to the same child.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShelfInformationShowContUI
{
    public Transform materialContent;
    /// <summary>
    /// This is the root's RectTransform, so setting its sizeDelta resizes the whole popup.
    /// </summary>
    public RectTransform shelfInformationShowRect;
    public Text shelfInforContent_1;
    public Text shelfInforContent_4;
    public Animation AnimCont;
    public GameObject Line2Go;
    public GameObject Content_4Go;
    public Text Content_4;

    public ShelfInformationShowContUI(Transform trans)
    {
        materialContent = trans.Find("AnimCont/MaterialContent");
        shelfInformationShowRect = trans.GetComponent<RectTransform>();
        shelfInforContent_1 = trans.Find("AnimCont/Content_1").GetComponent<Text>();
        shelfInforContent_4 = trans.Find("AnimCont/Content_4").GetComponent<Text>();
        AnimCont = trans.Find("AnimCont").GetComponent<Animation>();
        Line2Go = trans.Find("AnimCont/Background/Line2").gameObject;
        Content_4Go = trans.Find("AnimCont/Content_4").gameObject;
        Content_4 = trans.Find("AnimCont/Content_4").GetComponent<Text>();
    }
}
