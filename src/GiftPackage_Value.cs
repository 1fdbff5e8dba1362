/// <summary>
/// Lazily created single holder for the gift-package state shared by GiftPackageManager and
/// GiftPackageMgr2018. It holds the stored package row and its definition, whether the panel is
/// open, and which view it shows (0 wait, 1 buy, 2 received). Setting WaitSurplusTime or
/// AppearSurplusTime also pushes the value to the panel's countdown labels whenever
/// GiftPackageMgr2018.Instance exists.
/// </summary>
public class GiftPackage_Value
{
	private static GiftPackage_Value instance;
	private bool isOpeningGiftPanel;
	private float waitSurplusTime;
	private float appearSurplusTime;
	private int isOpenType;
	public MyGiftPackageDB MyGiftPackageDB;
	public MyGiftPackage MyGiftPackage;

	private GiftPackage_Value ()
	{

	}

	public static GiftPackage_Value GetInstance ()
	{
		if(instance == null)
		{
			instance = new GiftPackage_Value();
		}
		return instance;
	}

	public bool IsOpeningGiftPanel
	{
		get
		{
			return isOpeningGiftPanel;
		}
		set
		{
			isOpeningGiftPanel = value;
		}

	}

	public float WaitSurplusTime
	{
		get
		{
			return waitSurplusTime;
		}
		set
		{
			waitSurplusTime = value;
			if(GiftPackageMgr2018.Instance != null)
			{
				GiftPackageMgr2018.Instance.WaitSurplusTime(waitSurplusTime);
			}
		}
	}

	public float AppearSurplusTime
	{
		get
		{
			return appearSurplusTime;
		}
		set
		{
			appearSurplusTime = value;
			if(GiftPackageMgr2018.Instance != null)
			{
				GiftPackageMgr2018.Instance.AppearSurplusTime(appearSurplusTime);
			}
		}
	}

	public int IsOpenType
	{
		get
		{
			return isOpenType;
		}
		set
		{
			isOpenType = value;
		}
	}
}
