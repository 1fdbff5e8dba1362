/*
 * A material-upgrade popup for the creature-picking screen. Closing it clears the manager's
 * other-window flag and shows the gray background again. A successful purchase updates the
 * material storage and calls LimitToNormal before closing.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProBuChoBioUpWar : OrdinaryMaterialUp2018
{
    protected override void Close()
    {
        if (isCanExecuteClickEvent)
        {
            ProBuildingChoBio2018Mgr.instance.IsShowOtherWindow = false;
            ProBuildingChoBio2018Mgr.instance.ui.GrayBackgroundGo.SetActive(true);
            this.gameObject.SetActive(false);
        }
    }

    protected override void Add()
    {
        if (isCanExecuteClickEvent)
        {
            // Diamonds are spent when a diamond cost is set, otherwise gold; if the spend fails,
            // the popup stays open.
            if (costDiaNum > 0)
            {
                if (MyTools.ExpendDiamond(costDiaNum))
                {
                    SqliteMethodImplementation.GetInstance().UpdateMyMaterialStorage(materialID);
                    ProBuildingChoBio2018Mgr.instance.LimitToNormal();
                    Close();
                }
            }
            else
            {
                if (MyTools.ExpendGold(costGoldNum))
                {
                    SqliteMethodImplementation.GetInstance().UpdateMyMaterialStorage(materialID);
                    ProBuildingChoBio2018Mgr.instance.LimitToNormal();
                    Close();
                }
            }
        }
    }
}
