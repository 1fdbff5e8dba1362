/*
 * Shows a level-up popup built from child widgets found in Awake. OnEnable and OnDisable switch
 * camera movement off and back on through MyCameraCollerNew.Instance.IsCameraMove while the popup
 * is active. Start plays a sound, shows the previous and current grade, and makes the OK button
 * destroy the popup. It then may add reward rows from the pool under the reward list, one for each
 * nonzero drawing, shelf, bio shelf or production building ID, using MyDictionary for each row's
 * sprite and localized name.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerUpLevelActivity : MonoBehaviour {

    private Text txt_OriginLevel;
    private Text txt_NextLevel;
    private Button btn_OKButton;
    private Transform trans_RewardContent;

    private void Awake()
    {
        // Each path must match the prefab hierarchy, because Find returns null for a missing child
        // and the chained GetComponent call then throws.
        txt_OriginLevel = transform.Find("PlayerUpgrade/OriginLevel").GetComponent<Text>();
        txt_NextLevel = transform.Find("PlayerUpgrade/NextLevel").GetComponent<Text>();
        btn_OKButton = transform.Find("PlayerUpgrade/OKButton").GetComponent<Button>();
        trans_RewardContent = transform.Find("PlayerUpgrade/RewardScroll/Viewport/RewardContent");
    }

    private void OnEnable()
    {
		// OnEnable runs before Start, and OnDisable also runs when the OK button destroys the
		// object, so the camera is freed again when the popup closes.
		MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    private void OnDisable()
    {
		MyCameraCollerNew.Instance.IsCameraMove = true;
    }

    // Use this for initialization
    void Start () {
        MusicController.instance.PlayPointMusic(20003);
        // The player's grade is already raised when this runs, so the previous level is Grade - 1;
        // for example, grade 5 shows 4 and 5.
        txt_OriginLevel.text = (MyData.player.Grade - 1).ToString();
        txt_NextLevel.text = MyData.player.Grade.ToString();
        // The listener is added once per popup instance and destroys the whole popup object, not
        // just this component.
        btn_OKButton.onClick.AddListener(() => {
            Destroy(this.gameObject);
        });
        // All reward IDs start at their "none" value, so none of the reward branches below run.
        int DrawingID = 0;
        string ShopID = string.Empty;
        int GradeBioID = 0;
        int productionBuildID = 0;
        if (DrawingID!=0)
        {
            // Each reward takes a pooled "PlayerUpgradeRewardGrid" parented under the scroll
            // content, so several rewards stack in one list.
            GameObject RewardGrid = MyPoolManager.instance.GetGameObj("PlayerUpgradeRewardGrid", trans_RewardContent);
            Image RewardImage = RewardGrid.transform.Find("Reward/RewardImage").GetComponent<Image>();
            RewardImage.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicDraw[DrawingID].DrawingPic);
			// Besides showing the drawing, these two SqliteMethodImplementation calls store the
			// drawing ID.
			SqliteMethodImplementation.GetInstance().InsertDrawingToEggPool(DrawingID);
			SqliteMethodImplementation.GetInstance().InsertDate(DrawingID);
            RewardGrid.transform.Find("Reward/RewardName").GetComponent<Text>().text = MyDictionary.dicLanguageTable[MyDictionary.dicDraw[DrawingID].DrawingNameID][MyData.LanguageID];
            //判断用哪一个方法传入BioID
            int number = System.Convert.ToInt32(MyDictionary.dicDraw[DrawingID].DrawingPic.Split('.')[1]);
            //原始款式图获得原始款式部件图名字
            string[] bioBodyParts = MyDictionary.dicMyOriginalStyleBiologyWithID[number].OriginalBiologyPartsID.Split('|');
			//获取我已有的全部图片
			SqliteMethodImplementation.GetInstance().GetMyAllDrawingToDiction();

			// number is the text after the first '.' in DrawingPic, so "Draw.12.png" gives 12.
			// isOK stays true only if every part name in OriginalBiologyPartsID is a key of
			// myHaveDrawingWithIageName, which GetMyAllDrawingToDiction refreshes just before. The
			// loop does not stop early, but the result is the same.
			bool isOK = true;
			for (int i = 0; i < bioBodyParts.Length; i++)
			{
				if (!MyData.myHaveDrawingWithIageName.ContainsKey(bioBodyParts[i]))
				{
					isOK = false;
				}
			}
			if (isOK)
			{
				// The biology is added only once all of its part drawings are owned.
				SqliteMethodImplementation.GetInstance().AddBioID(number);
			}

        }
        // A shelf reward shows when ShopID is neither empty nor "0".
        if (!string.IsNullOrEmpty(ShopID) && !ShopID.Equals("0"))
        {
            // Shelf rewards are keyed by the string ShopID in dicMaterialShelf, unlike the integer
            // keys used by the other rewards.
            GameObject RewardGrid = MyPoolManager.instance.GetGameObj("PlayerUpgradeRewardGrid", trans_RewardContent);
            Image RewardImage = RewardGrid.transform.Find("Reward/RewardImage").GetComponent<Image>();
            ///行军改为领取原料架
            RewardImage.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMaterialShelf[ShopID].Shelf_pic);
            RewardGrid.transform.Find("Reward/RewardName").GetComponent<Text>().text = MyDictionary.dicLanguageTable[MyDictionary.dicMaterialShelf[ShopID].Shelf_Name][MyData.LanguageID];
        }   
        if(GradeBioID != 0)
        {
            GameObject RewardGrid = MyPoolManager.instance.GetGameObj("PlayerUpgradeRewardGrid", trans_RewardContent);
            Image RewardImage = RewardGrid.transform.Find("Reward/RewardImage").GetComponent<Image>();
            ///行军改为领取生物架
            RewardImage.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicShopBioShelf[GradeBioID].bio_shelf_pic);
            RewardGrid.transform.Find("Reward/RewardName").GetComponent<Text>().text = MyDictionary.dicLanguageTable[MyDictionary.dicShopBioShelf[GradeBioID].bio_shelf_Name][MyData.LanguageID];
        }
		try
		{
			if(productionBuildID != 0)
			{
				GameObject RewardGrid = MyPoolManager.instance.GetGameObj("PlayerUpgradeRewardGrid", trans_RewardContent);
				Image RewardImage = RewardGrid.transform.Find("Reward/RewardImage").GetComponent<Image>();
				// The building shown is found indirectly: entry 1 of dicProductionBuilding for
				// this ID gives a BuildingNumberingID, which is the key into dicShopBuild.
				int index = MyDictionary.dicProductionBuilding[productionBuildID][1].BuildingNumberingID;
				RewardImage.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicShopBuild[index].buildPic);
				RewardGrid.transform.Find("Reward/RewardName").GetComponent<Text>().text = MyDictionary.dicLanguageTable[MyDictionary.dicShopBuild[index].buildName][MyData.LanguageID];
			}
		}
		catch (System.Exception)
		{
			
		}


    }
}
