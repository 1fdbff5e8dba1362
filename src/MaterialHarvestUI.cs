/*
 * Finds a material icon's parts by child name: the MatreialGo holder with its MaterialImage and
 * MaterialNum, and the BgLight burst object beside it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MaterialHarvestUI 
{
	#region  战斗界面UI控件定义
	public Transform MatreialGoTrans;
	public Image materialImage;
	public Text numberText;

    public GameObject ManyBoomEffectGo;

	#endregion

	#region  各种构造方法
	public MaterialHarvestUI(Transform trans)
	{
		this.MatreialGoTrans = trans.Find("MatreialGo");

		this.materialImage = MatreialGoTrans.Find("MaterialImage").GetComponent<Image>();
		this.numberText = MatreialGoTrans.Find("MaterialNum").GetComponent<Text>();

        this.ManyBoomEffectGo = trans.Find("BgLight").gameObject;
	}

	#endregion
}
