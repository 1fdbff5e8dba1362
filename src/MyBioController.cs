/*
 * Drives one creature display shelf. On Start it reads its shelf number from the object name.
 * Refresh then pulls the shelf's pending gold and sale record from the SQLite layer, and sets the
 * indicator above the shelf and the creature model under bioPoint to match. GetGold pays the
 * pending gold to the player, zeroes it in the database and calls Refresh again, so the display is
 * rebuilt from stored data.
 */
using System;
using UnityEngine;

public class MyBioController : MonoBehaviour
{
    public int gold;//等待拿取的金币
    public bool isHaveBio;//架子上是否有挂着生物
    public int bioshelfID;
    GameObject showGold;
    SpriteRenderer spriteRenderer;
    Transform bioPoint;

    // Use this for initialization
    void Start()
    {
        showGold = transform.Find("ShopGoldShow").gameObject;
        spriteRenderer = transform.Find("ShopGoldShow/Gold").GetComponent<SpriteRenderer>();
        bioPoint = transform.Find("bioPoint");
        // The shelf number is the third underscore-separated part of the object name, so a name
        // like Shelf_A_3 gives 3.
        bioshelfID = Convert.ToInt32(gameObject.name.Split('_')[2]);
        Refresh();
    }

    void ShowGold()
    {
        showGold.SetActive(true);
        spriteRenderer.sprite = MyPoolManager.instance.GetSprite("sceneGold");
    }

    void ShowAddImg()
    {
        showGold.SetActive(true);
        spriteRenderer.sprite = MyPoolManager.instance.GetSprite("sceneAddImg");
    }

    void NoShow()
    {
        showGold.SetActive(false);
    }

    public void Refresh()
    {
        //展示
        gold = SqliteMethodImplementation.GetInstance().GetMyGold(bioshelfID);
        SellBio mySellBio = SqliteMethodImplementation.GetInstance().GetMySellID(bioshelfID);
        if (mySellBio == null)
        {
            // With no creature on the shelf, leftover gold shows the gold icon; otherwise the add
            // icon is shown.
            if (gold > 0)
                ShowGold();
            else
                ShowAddImg();
            for (int i = 0; i < bioPoint.childCount; i++)
            {
                bioPoint.GetChild(i).gameObject.SetActive(false);
            }
            isHaveBio = false;
        }
        else
        {
            isHaveBio = true;
            if (gold == 0)
                NoShow();
            else
                ShowGold();
            // All models are hidden first, so that only the child matching the current creature's
            // bone ID is re-enabled below. If no existing child matches, isFind stays true and a
            // new instance is fetched from the pool under bioPoint.
            for (int i = 0; i < bioPoint.childCount; i++)
            {
                bioPoint.GetChild(i).gameObject.SetActive(false);
            }
            MyBiologyHome bioHome = SqliteMethodImplementation.GetInstance().GetOneMyBiologyHomeBio(mySellBio.bioID);
            int indexID = (int)bioHome.BoneID;
            bool isFind = true;
            Transform obj = null;
            for (int i = 0; i < bioPoint.childCount; i++)
            {
                if(MyData.bonesBio[indexID].Equals(bioPoint.GetChild(i).name))
                {
                    bioPoint.GetChild(i).gameObject.SetActive(true);
                    obj = bioPoint.GetChild(i);
                    isFind = false;
                }
            }
            if (isFind)
            {
                obj = MyPoolManager.instance.GetOnePrefab(MyData.bonesBio[indexID], bioPoint);
            }
            obj.transform.localPosition = Vector3.zero;
            MyTools.ChangCloth_Bone(obj, bioHome.PartsID, 0.37f, ',', true);
        }
    }

    public void GetGold()
    {
        // The pickup animation receives the gold amount before it is credited and zeroed. Refresh
        // afterwards reads the zero back and updates the indicator.
        Velbeno_Tools.Util.PickUpAnimation("MainInterfacePrefabNew/TopPlayerInformation/TopPlayerInformation/GoldAndDiamond/GoldButton", "MainInterfacePrefabNew/TopPlayerInformation/TopPlayerInformation/GoldAndDiamond/GoldButton/GoldImage", "Prefabs/Zoo/SpritePrefabs/MaterialsImage/GoldImage", transform.Find("ShopGoldShow").gameObject, false, 1.3f, 0.95f, "", gold, true);
        MyData.player.Gold += gold;
        SqliteMethodImplementation.GetInstance().UpMydatePlaceGold(bioshelfID, 0);
        Refresh();
    }
}
