using UnityEngine;

/// <summary>
/// A left tab of the game bulletin (Bulletin, Award, Activity): its title, its "new" count badge
/// and its selected look.
/// </summary>
public class GB_LeftTypeButtonCont : MonoBehaviour
{
    public GameBulletinTypeBtnItemUI ui;
    public string type;
    private int newNumber;

    /// <summary>Unread or unclaimed entries of this tab; the badge shows while above zero.</summary>
    public int NewNumber
    {
        get { return newNumber; }
        set
        {
            newNumber = value;
            for (int i = 0; i < 2; i++)
            {
                ui.NewBgGo[i].SetActive(newNumber > 0);
                ui.NewNumber[i].text = newNumber.ToString();
            }
        }
    }

    public void Init(string _type)
    {
        type = _type;
        ui = new GameBulletinTypeBtnItemUI(transform);
        string title;
        switch (type)
        {
            case "Bulletin":
                title = "公告";
                NewNumber = GameBulletin_Value.GetInstance().NotLookBulletinNumber;
                break;
            case "Award":
                title = "奖励";
                NewNumber = GameBulletin_Value.GetInstance().NotReceivedAwardNumber + GameBulletin_Value.GetInstance().CanReceiveMonthlyCardNumber;
                break;
            default:
                title = "活动";
                NewNumber = GameBulletin_Value.GetInstance().NotLookActivityNumber;
                break;
        }
        for (int i = 0; i < 2; i++)
        {
            ui.ButtonType[i].text = title;
        }
        ReviseSelectedState(false);
    }

    /// <summary>Child 0 of the button is the normal look, child 1 the selected look.</summary>
    public void ReviseSelectedState(bool isSelected)
    {
        transform.GetChild(0).GetChild(0).gameObject.SetActive(!isSelected);
        transform.GetChild(0).GetChild(1).gameObject.SetActive(isSelected);
    }
}
