/*
 * Static helpers shared across the game. They read comma-separated tables from Resources and
 * convert between Unix-second timestamps and local DateTime values. They decide whether a stamp
 * falls in an earlier game day, week or month, where the turnover hour is MyData.spanTime or eight
 * o'clock, and they format countdowns with labels from MyDictionary.dicLanguageTable. Other
 * helpers pick random or weighted entries, reorder lists together with their UI children, swap
 * creature part sprites, spend currencies, flag shop shelves the A* search cannot reach, spawn
 * harvest fly-out effects and forward task and achievement updates to their managers. Most methods
 * read or write static tables in MyData and MyDictionary, so those must be filled before the
 * helpers are called. The static fields carry state between paired calls: each Pick method sets
 * flyNumber before HarvestThingShowAndHide reads it, and ChangRobatPoint must run before
 * ResertRobatPoint.
 */
using UnityEngine;
using System.Collections;
using System.Text;
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine.UI;
using Anima2D;
using System.Linq;
using DG.Tweening;

/// <summary>
/// Every member declared here is static, so callers reach the helpers through the class name rather
/// than through a component instance.
/// </summary>
public class MyTools : MonoBehaviour
{
	/// <summary>
	/// Number of fly-out groups in the current harvest effect. Each Pick method overwrites it (3
	/// for gold and diamond, 2 for experience) and HarvestThingShowAndHide loops up to it, so it
	/// has to be set first within the same call.
	/// </summary>
	public static int flyNumber;

	/// <summary>
	/// Transform of MySceneX.instance, captured by ChangRobatPoint so that ResertRobatPoint can put
	/// it back; it stays null until ChangRobatPoint has run.
	/// </summary>
	private static Transform robat;
	/// <summary>
	/// Parent that robat had before ChangRobatPoint moved it under the checkstand.
	/// </summary>
	private static Transform robatParent;

	/// <summary>
	/// Loads the TextAsset at Resources path/name and returns its rows split on commas, skipping
	/// the first three lines as header rows. The text is read twice: once to count lines so the
	/// jagged array can be sized, then again to fill it. Example: a five-line asset yields two rows
	/// holding lines four and five. Fields stay raw strings, so quoted commas are not treated
	/// specially.
	/// </summary>
	public static string[][] LoadFile(string path, string name)
	{
		string[][] strArray2D;
		// Handle any problems that might arise when reading the text
		TextAsset tx = (TextAsset)Resources.Load(path + "/" + name, typeof(TextAsset));
		StringReader strFile;
		try
		{
			// When Resources.Load found no asset, tx is null and reading tx.text throws, which
			// lands in the catch below.
			strFile = new StringReader(tx.text);
		}
		catch (Exception e)
		{
			// On a missing asset the application is asked to quit and null is returned; in the
			// editor Application.Quit has no effect, so the caller still receives null and carries
			// on.
			Application.Quit();
			return null;
		}
		int MaxLine = 0;
		// This first pass only counts lines; ReadLine returns null at the end of the text.
		while (strFile.ReadLine() != null)
		{
			MaxLine++;
		}
		// Room for every line after the three header lines; a file with fewer than three lines
		// makes the length negative and the allocation throws.
		strArray2D = new string[MaxLine - 3][];
		// gg counts every line read and tt counts rows written; a line is stored only once gg has
		// passed 2.
		int gg = 0;
		int tt = 0;
		// A fresh reader restarts from the top, because the counting pass consumed the previous
		// one.
		strFile = new StringReader(tx.text);

		string line;
		while ((line = strFile.ReadLine()) != null)
		{
			if (gg > 2)
			{
				string[] elementArray = line.Split(','); //使用“,”逗号方式读取配表
				// Each row is sized to its own field count, so rows of different widths are kept
				// as they are, not padded.
				strArray2D[tt] = new string[elementArray.Length];
				for (int i = 0; i < elementArray.Length; i++)
				{
					strArray2D[tt][i] = elementArray[i];
				}
				tt++;
			}
			gg++;
		}
		return strArray2D;
	}

	/// <summary>
	/// Turns a Unix timestamp in seconds, given as a decimal string, into a local DateTime.
	/// Appending seven zeros multiplies the seconds by 10,000,000, the number of 100-nanosecond
	/// ticks in a second, and that tick span is added to the epoch. Example: "60" becomes 600000000
	/// ticks, one minute after the epoch.
	/// </summary>
	public static DateTime GetDateTime(string timeStamp)
	{
		// The epoch is shifted by the machine's current time-zone offset, so results are local
		// time. GetOneTimeStamp uses the same base, so a round trip through both returns the
		// original seconds while the offset is unchanged.
		DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
		// long.Parse throws on non-digit text; a negative string such as "-5" still parses,
		// becoming -50000000 ticks before the epoch.
		long lTime = long.Parse(timeStamp + "0000000");
		TimeSpan toNow = new TimeSpan(lTime);
		return dtStart.Add(toNow);
	}

	/// <summary>
	/// Returns the game clock value kept in MyData.GAMETIME, not the system clock.
	/// </summary>
	public static long GetCurrentTimeStamp()
	{
		return MyData.GAMETIME;
	}

	/// <summary>
	/// 将 DateTime 类型的时间转换为 时间戳
	/// </summary>
	/// <param name="dateTime"></param>
	/// <returns></returns>
	public static long GetOneTimeStamp(DateTime dateTime)
	{
		// Inverse of GetDateTime: the seconds since the same local epoch, truncated toward zero by
		// the cast, so 59.9 seconds gives 59.
		DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
		return (long)(dateTime - dtStart).TotalSeconds;
	}

	/// <summary>
	/// 获取时间差
	/// </summary>
	/// <param name="DateTime1"></param>
	/// <param name="DateTime2"></param>
	/// <returns></returns>
	public static int[] GetDateDiff(DateTime DateTime1, DateTime DateTime2)
	{
		// Both dates become spans of their raw ticks, so Duration can return the absolute
		// difference whatever the argument order.
		TimeSpan ts1 = new TimeSpan(DateTime1.Ticks);
		TimeSpan ts2 = new TimeSpan(DateTime2.Ticks);
		TimeSpan ts = ts1.Subtract(ts2).Duration();
		int[] dateDiff = new int[3];
		// Only the hour, minute and second components of the span are returned; whole days are not
		// included, so a 25-hour gap yields {1, 0, 0}.
		dateDiff[0] = ts.Hours;
		dateDiff[1] = ts.Minutes;
		dateDiff[2] = ts.Seconds;
		return dateDiff;
	}

	/// <summary>
	/// 计算周胜利时间
	/// </summary>
	/// <returns></returns>
	public static DateTime GetStartWeek()
	{
		//获取当前时间
		DateTime startTime = System.DateTime.Now;
		// Starts from the system clock and moves back to the Monday of the current Monday-first
		// week, keeping the current time of day; on a Sunday that is six days back.
		return getWeekUpOfDate(startTime, DayOfWeek.Monday, 0);
	}

	/// <summary>
	/// Same as the parameterless overload, but the starting point is a Unix-second stamp converted
	/// to local time by GetDateTime.
	/// </summary>
	public static DateTime GetStartWeek(long timeStemp)
	{
		string t = timeStemp.ToString();
		DateTime startTime = GetDateTime(t);
		return getWeekUpOfDate(startTime, DayOfWeek.Monday, 0);
	}

	/// <summary>
	/// 上一个周一时间
	/// </summary>
	/// <param name="dateTime1"></param>
	/// <returns></returns>
	public static DateTime GetUpStartWeek(DateTime dateTime1)
	{
		// Monday of the week before dateTime1's week; when dateTime1 is itself a Monday this is
		// exactly seven days earlier.
		return getWeekUpOfDate(dateTime1, DayOfWeek.Monday, -1);
	}

	/// <summary>
	/// weekday指定周几，Number=0本周，Number=-1上周，Number=1下周
	/// </summary>
	/// <param name="dt"></param>
	/// <param name="weekday"></param>
	/// <param name="Number"></param>
	/// <returns></returns>
	private static DateTime getWeekUpOfDate(DateTime dt, DayOfWeek weekday, int Number)
	{
		// Maps Sunday from 0 to 7 so that weeks run Monday=1 through Sunday=7; the other DayOfWeek
		// values already equal their position.
		int w = weekday == DayOfWeek.Sunday ? 7 : Convert.ToInt32(weekday);
		int d = dt.DayOfWeek == DayOfWeek.Sunday ? 7 : Convert.ToInt32(dt.DayOfWeek);

		// The offset is 7*Number - d + w days. Example: a Wednesday (d=3) with weekday Monday
		// (w=1) and Number 0 moves -2 days to Monday, and with Number -1 it moves -9 days. When d
		// equals w the formula reduces to 7*Number, which the first branch computes directly. The
		// time of day is kept.
		return d == w ? dt.AddDays(7 * Number) : dt.AddDays((7 * Number - d + w));
	}

	/// <summary>
	/// 判断当前时间是否在小于早八点
	/// </summary>
	/// <param name="nowTime"></param>
	/// <returns></returns>
	public static bool IsLessCurrentTime(DateTime nowTime)
	{
		// Formatting and splitting the 24-hour string only pulls out nowTime.Hour; minutes play no
		// part, so 07:59 still counts as before eight and 08:00 does not.
		string time = nowTime.ToString("HH:mm"); //16:44
		int houer = Convert.ToInt32(time.Split(':')[0]);
		if (houer < 8)  //在0点到7.59.59之间
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// 获取当天早上八点
	/// </summary>
	/// <param name="currentDateTime"></param>
	/// <returns></returns>
	public static DateTime GetCurrentDayWithEight(DateTime currentDateTime)
	{
		// The date is formatted as yyyy-MM-dd and parsed back into numbers, which drops the time
		// of day, and then rebuilt at 08:00:00. Example: any time at 21:15 becomes 08:00 on the
		// same date.
		string time = currentDateTime.ToString("yyyy-MM-dd");
		int[] timeAarry = new int[3];
		timeAarry[0] = Convert.ToInt32(time.Split('-')[0]);
		timeAarry[1] = Convert.ToInt32(time.Split('-')[1]);
		timeAarry[2] = Convert.ToInt32(time.Split('-')[2]);
		// The new DateTime has Kind Unspecified whatever the Kind of the input, and it is used
		// later as if it were local time.
		return new DateTime(timeAarry[0], timeAarry[1], timeAarry[2], 8, 0, 0);
	}

	/// <summary>
	/// 获取今天早上八点
	/// </summary>
	/// <returns></returns>
	public static DateTime GetCurrentDayWithEight()
	{
		// Same steps as the overload above, applied to DateTime.Now.
		DateTime currentDateTime = System.DateTime.Now;
		string time = currentDateTime.ToString("yyyy-MM-dd");
		int[] timeAarry = new int[3];
		timeAarry[0] = Convert.ToInt32(time.Split('-')[0]);
		timeAarry[1] = Convert.ToInt32(time.Split('-')[1]);
		timeAarry[2] = Convert.ToInt32(time.Split('-')[2]);
		return new DateTime(timeAarry[0], timeAarry[1], timeAarry[2], 8, 0, 0);
	}

	/// <summary>
	/// 将秒数转化为倒计时 8小时5分55秒，的形式(前面无零)
	/// </summary>
	/// <param name="time"></param>
	/// <returns></returns>
	public static string CountDown_NoneBlank(int time)
	{
		// Shows at most the two largest units that apply: days then hours, hours then minutes, or
		// minutes then seconds. The second unit is dropped when it is zero, and anything smaller
		// is never shown. Unit labels come from dicLanguageTable for MyData.LanguageID under the
		// keys "day", "hour", "minuate" and "second".
		StringBuilder sb = new StringBuilder();
		// Example: 90061 seconds gives day 1, hours 1 and minute 1; the day branch prints 1 plus
		// the day label and 1 plus the hour label, and the minute is dropped.
		int day = time / (3600 * 24);
		int hours = (time % (3600 * 24)) / 3600;
		// minute uses time % 3600, so it counts the minutes inside the current hour whatever the
		// number of days.
		int minute = (time % 3600) / 60;

		if (day > 0)
		{
			if (hours > 0)
			{
				sb.Append(day).Append(MyDictionary.dicLanguageTable["day"][MyData.LanguageID]);
				sb.Append(hours).Append(MyDictionary.dicLanguageTable["hour"][MyData.LanguageID]);
			}
			else
			{
				sb.Append(day).Append(MyDictionary.dicLanguageTable["day"][MyData.LanguageID]);
			}
		}
		else if (hours > 0)
		{
			if (minute > 0)
			{
				sb.Append(hours).Append(MyDictionary.dicLanguageTable["hour"][MyData.LanguageID]);
				sb.Append(minute).Append(MyDictionary.dicLanguageTable["minuate"][MyData.LanguageID]);
			}
			else
			{
				sb.Append(hours).Append(MyDictionary.dicLanguageTable["hour"][MyData.LanguageID]);
			}
		}
		else if (minute > 0)
		{
			// Seconds are computed only where they are shown; (time % 3600) % 60 equals time % 60.
			int second = (time % 3600) % 60;
			if (second > 0)
			{
				sb.Append(minute).Append(MyDictionary.dicLanguageTable["minuate"][MyData.LanguageID]);
				sb.Append(second).Append(MyDictionary.dicLanguageTable["second"][MyData.LanguageID]);
			}
			else
			{
				sb.Append(minute).Append(MyDictionary.dicLanguageTable["minuate"][MyData.LanguageID]);
			}
		}
		else
		{
			// Reached for anything under one minute, including zero, which prints 0 with the
			// second label; negative input also lands here and prints a negative count.
			int second = (time % 3600) % 60;
			sb.Append(second).Append(MyDictionary.dicLanguageTable["second"][MyData.LanguageID]);
		}
		return sb.ToString();
	}

	/// <summary>
	/// 将秒数转化为倒计时 8小时05分55秒，的形式(前面有一个空格)
	/// </summary>
	/// <param name="time"></param>
	/// <returns></returns>
	public static string CountDown_OneBlank(int time)
	{
		// Picks the same units as CountDown_NoneBlank. The only difference is one space after the
		// first label when two units are shown: 3700 seconds gives 1 plus the hour label, a space,
		// then 1 plus the minute label.
		StringBuilder sb = new StringBuilder();
		int day = time / (3600 * 24);
		int hours = (time % (3600 * 24)) / 3600;
		int minute = (time % 3600) / 60;

		if (day > 0)
		{
			if (hours > 0)
			{
				sb.Append(day).Append(MyDictionary.dicLanguageTable["day"][MyData.LanguageID]).Append(" ");
				sb.Append(hours).Append(MyDictionary.dicLanguageTable["hour"][MyData.LanguageID]);
			}
			else
			{
				sb.Append(day).Append(MyDictionary.dicLanguageTable["day"][MyData.LanguageID]);
			}
		}
		else if (hours > 0)
		{
			if (minute > 0)
			{
				sb.Append(hours).Append(MyDictionary.dicLanguageTable["hour"][MyData.LanguageID]).Append(" ");
				sb.Append(minute).Append(MyDictionary.dicLanguageTable["minuate"][MyData.LanguageID]);
			}
			else
			{
				sb.Append(hours).Append(MyDictionary.dicLanguageTable["hour"][MyData.LanguageID]);
			}
		}
		else if (minute > 0)
		{
			int second = (time % 3600) % 60;
			if (second > 0)
			{
				sb.Append(minute).Append(MyDictionary.dicLanguageTable["minuate"][MyData.LanguageID]).Append(" ");
				sb.Append(second).Append(MyDictionary.dicLanguageTable["second"][MyData.LanguageID]);
			}
			else
			{
				sb.Append(minute).Append(MyDictionary.dicLanguageTable["minuate"][MyData.LanguageID]);
			}
		}
		else
		{
			int second = (time % 3600) % 60;
			sb.Append(second).Append(MyDictionary.dicLanguageTable["second"][MyData.LanguageID]);
		}
		return sb.ToString();
	}
	/// <summary>
	/// 将秒数转化为倒计时 8小时  05分  55秒   的形式(前面有两个个空格)
	/// </summary>
	/// <param name="time"></param>
	/// <returns></returns>
	public static string CountDown_TwoBlank(int time)
	{
		// Same output shape as CountDown_OneBlank, but with two spaces between units. Here hours
		// and minute start as totals (time/3600 and time/60) and are reduced to remainders only
		// inside the branch that shows them. The branch tests still pick the same case, because a
		// total is positive exactly when that unit would lead.
		StringBuilder sb = new StringBuilder();
		int day = time / (3600 * 24);
		int hours = time / 3600;
		int minute = time / 60;
		int second = time;

		if (day > 0)
		{
			// Reduced to the hours within the day, since the total would count the days again:
			// 90000 seconds is 25 hours in total but 1 here.
			hours = (time % (3600 * 24)) / 3600;
			if (hours > 0)
			{
				sb.Append(day).Append(MyDictionary.dicLanguageTable["day"][MyData.LanguageID]).Append("  ");
				sb.Append(hours).Append(MyDictionary.dicLanguageTable["hour"][MyData.LanguageID]);
			}
			else
			{
				sb.Append(day).Append(MyDictionary.dicLanguageTable["day"][MyData.LanguageID]);
			}
		}
		else if (hours > 0)
		{
			// Likewise reduced to the minutes within the hour, e.g. 3700 seconds gives 61 total
			// minutes but 1 here.
			minute = (time % 3600) / 60;
			if (minute > 0)
			{
				sb.Append(hours).Append(MyDictionary.dicLanguageTable["hour"][MyData.LanguageID]).Append("  ");
				sb.Append(minute).Append(MyDictionary.dicLanguageTable["minuate"][MyData.LanguageID]);
			}
			else
			{
				sb.Append(hours).Append(MyDictionary.dicLanguageTable["hour"][MyData.LanguageID]);
			}
		}
		else if (minute > 0)
		{
			second = (time % 3600) % 60;
			if (second > 0)
			{
				sb.Append(minute).Append(MyDictionary.dicLanguageTable["minuate"][MyData.LanguageID]).Append("  ");
				sb.Append(second).Append(MyDictionary.dicLanguageTable["second"][MyData.LanguageID]);
			}
			else
			{
				sb.Append(minute).Append(MyDictionary.dicLanguageTable["minuate"][MyData.LanguageID]);
			}
		}
		else
		{
			second = (time % 3600) % 60;
			sb.Append(second).Append(MyDictionary.dicLanguageTable["second"][MyData.LanguageID]);
		}
		return sb.ToString();
	}

	/// <summary>
	/// 获取时间戳的年月日
	/// </summary>
	/// <param name="timeStemp"></param>
	/// <returns></returns>
	public static string GetYMD(long timeStemp)
	{
		// Local date of a Unix-second stamp, joined with dots and not zero-padded, so month 5 and
		// day 3 give "<year>.5.3".
		string t = timeStemp.ToString();
		DateTime endTime = GetDateTime(t);

		return endTime.Year + "." + endTime.Month + "." + endTime.Day;
	}

	public static string GetYMD_2(long timeStemp)
	{
		// Same date parts as GetYMD, but each is followed by its localized year, month or day
		// label instead of a dot.
		string t = timeStemp.ToString();
		DateTime endTime = GetDateTime(t);

		return endTime.Year + MyDictionary.dicLanguageTable["year"][MyData.LanguageID] + endTime.Month + MyDictionary.dicLanguageTable["month"][MyData.LanguageID] + endTime.Day + MyDictionary.dicLanguageTable["day"][MyData.LanguageID];
	}
	/// <summary>
	/// 比较两个时间是否是同一天
	/// </summary>
	/// <returns></returns>
	public static bool IsSameDay(int curYear, int curMonth, int curDay, int curHour, int nextYear, int nextMonth, int nextDay, int nextHour)
	{
		// Treats a game day as running from MyData.spanTime o'clock to the same hour the next day.
		// Only the hour is compared, since minutes and seconds are passed as zero. Swapping the
		// two times gives the same answer.
		bool isSameDay = false;

		DateTime curDateTime = new DateTime(curYear, curMonth, curDay, curHour, 0, 0);
		DateTime nextDateTime = new DateTime(nextYear, nextMonth, nextDay, nextHour, 0, 0);

		DateTime timeVariate;
		// Picks the later of the two times; when they are equal next is taken, which gives the
		// same result.
		timeVariate = DateTime.Compare(curDateTime, nextDateTime) == 1 ? curDateTime : nextDateTime;

		DateTime culDateTime;
		// The boundary is the latest spanTime hour at or before the later time: on that time's own
		// date when its hour has reached spanTime, otherwise on the day before.
		if (timeVariate.Hour >= MyData.spanTime)
		{
			culDateTime = new DateTime(timeVariate.Year, timeVariate.Month, timeVariate.Day, MyData.spanTime, 0, 0);
		}
		else
		{
			culDateTime = new DateTime(timeVariate.Year, timeVariate.Month, timeVariate.Day, MyData.spanTime, 0, 0);
			culDateTime = culDateTime.AddDays(-1);
		}

		// Each time is classed as before the boundary (-1) or at or after it (1), and an exact hit
		// counts as after. The later time is always at or after the boundary, so the outcome
		// depends on the earlier one. Example with spanTime 8: 07:00 and 09:00 on one date give
		// classes -1 and 1, so false; 09:00 on one date and 07:00 the next give boundary 08:00 on
		// the first date and classes 1 and 1, so true.
		int date1 = DateTime.Compare(curDateTime, culDateTime) == 0 ? 1 : DateTime.Compare(curDateTime, culDateTime);
		int date2 = DateTime.Compare(nextDateTime, culDateTime) == 0 ? 1 : DateTime.Compare(nextDateTime, culDateTime);

		if (date1 == date2)
		{
			isSameDay = true;
		}
		else
		{
			isSameDay = false;
		}
		return isSameDay;
	}

	/// <summary>
	/// Takes year, month, day and hour from each time by formatting and re-parsing, then defers to
	/// the eight-argument overload; minutes and seconds are discarded before the comparison.
	/// </summary>
	public static bool IsSameDay(DateTime current, DateTime otherTime)
	{
		//time的值是2016 - 3 - 25 16:44
		string time = otherTime.ToString("yyyy-MM-dd");
		string time1 = otherTime.ToString("HH:mm");
		int[] timeArray = new int[4];
		timeArray[0] = Convert.ToInt32(time.Split('-')[0]);
		timeArray[1] = Convert.ToInt32(time.Split('-')[1]);
		timeArray[2] = Convert.ToInt32(time.Split('-')[2]);
		timeArray[3] = Convert.ToInt32(time1.Split(':')[0]);
		DateTime dateTime = current;
		string time2 = dateTime.ToString("yyyy-MM-dd");
		string time3 = dateTime.ToString("HH:mm");
		int[] timeArray1 = new int[4];
		timeArray1[0] = Convert.ToInt32(time2.Split('-')[0]);
		timeArray1[1] = Convert.ToInt32(time2.Split('-')[1]);
		timeArray1[2] = Convert.ToInt32(time2.Split('-')[2]);
		timeArray1[3] = Convert.ToInt32(time3.Split(':')[0]);

		// otherTime fills the first slots and current the second; since the overload is symmetric,
		// the order does not change the result.
		return IsSameDay(timeArray[0], timeArray[1], timeArray[2], timeArray[3], timeArray1[0], timeArray1[1], timeArray1[2], timeArray1[3]);
	}

	/// <summary>
	/// 比较otherTime和现在的时间
	/// </summary>
	/// <param name="otherTime"></param>
	/// <returns></returns>
	public static bool IsSameDay(DateTime otherTime)
	{
		//time的值是2016 - 3 - 25 16:44
		string time = otherTime.ToString("yyyy-MM-dd");
		string time1 = otherTime.ToString("HH:mm");
		int[] timeArray = new int[4];
		timeArray[0] = Convert.ToInt32(time.Split('-')[0]);
		timeArray[1] = Convert.ToInt32(time.Split('-')[1]);
		timeArray[2] = Convert.ToInt32(time.Split('-')[2]);
		timeArray[3] = Convert.ToInt32(time1.Split(':')[0]);
		// Compares against the system clock rather than MyData.GAMETIME, so changing the device
		// clock changes the result.
		DateTime dateTime = System.DateTime.Now;
		string time2 = dateTime.ToString("yyyy-MM-dd");
		string time3 = dateTime.ToString("HH:mm");
		int[] timeArray1 = new int[4];
		timeArray1[0] = Convert.ToInt32(time2.Split('-')[0]);
		timeArray1[1] = Convert.ToInt32(time2.Split('-')[1]);
		timeArray1[2] = Convert.ToInt32(time2.Split('-')[2]);
		timeArray1[3] = Convert.ToInt32(time3.Split(':')[0]);
		return IsSameDay(timeArray[0], timeArray[1], timeArray[2], timeArray[3], timeArray1[0], timeArray1[1], timeArray1[2], timeArray1[3]);
	}

	/// <summary>
	/// 时间戳距离现在是否是过了一天
	/// </summary>
	/// <param name="currentTimeStemp"></param>
	/// <returns></returns>
	public static bool IsSameDay(long currentTimeStemp)
	{
		// The stamp is converted to local time and compared with the system's current time; true
		// means both fall in the same spanTime-to-spanTime day.
		string t = currentTimeStemp.ToString();
		DateTime dateTime = GetDateTime(t);
		//time的值是2016 - 3 - 25 16:44
		string time = dateTime.ToString("yyyy-MM-dd");
		string time1 = dateTime.ToString("HH:mm");
		int[] timeArray = new int[4];
		timeArray[0] = Convert.ToInt32(time.Split('-')[0]);
		timeArray[1] = Convert.ToInt32(time.Split('-')[1]);
		timeArray[2] = Convert.ToInt32(time.Split('-')[2]);
		timeArray[3] = Convert.ToInt32(time1.Split(':')[0]);
		DateTime dateTime1 = System.DateTime.Now;
		string time2 = dateTime1.ToString("yyyy-MM-dd");
		string time3 = dateTime1.ToString("HH:mm");
		int[] timeArray1 = new int[4];
		timeArray1[0] = Convert.ToInt32(time2.Split('-')[0]);
		timeArray1[1] = Convert.ToInt32(time2.Split('-')[1]);
		timeArray1[2] = Convert.ToInt32(time2.Split('-')[2]);
		timeArray1[3] = Convert.ToInt32(time3.Split(':')[0]);
		return IsSameDay(timeArray[0], timeArray[1], timeArray[2], timeArray[3], timeArray1[0], timeArray1[1], timeArray1[2], timeArray1[3]);
	}


	/// <summary>
	/// 时间戳距离现在是否是过了一周
	/// </summary>
	/// <param name="currentTimeStemp"></param>
	/// <returns></returns>
	public static bool IsOtherWeek(long currentTimeStemp)
	{
		//1. 计算出本周的周一早上八点的时间;
		DateTime upMonday = GetStartWeek();
		//2. 如果今天是周一且时间是小于早上8点,则返回上一周的早上八点时间
		if (System.DateTime.Now.DayOfWeek == DayOfWeek.Monday && IsLessCurrentTime(upMonday))
		{
			// On Mondays before eight the boundary moves back a week, so early Monday still
			// belongs to the previous week. upMonday keeps today's time of day when today is
			// Monday, so the hour test effectively reads the current hour.
			upMonday = GetUpStartWeek(upMonday);
		}
		//3. 取出当天早上八点的时间
		upMonday = GetCurrentDayWithEight(upMonday);
		//4. 根据获取的时间计算出时间戳
		long tempMonday = GetOneTimeStamp(upMonday);
		//5. 比较计算出的时间戳 currentTimeStemp 是否小于当前时间戳。
		if (currentTimeStemp < tempMonday)
		{
			// True when the stamp is earlier than this week's Monday 08:00 boundary, meaning it
			// belongs to an earlier week. Example: on a Wednesday, a stamp from 07:30 on that
			// week's Monday is older than Monday 08:00, so true. The boundary hour here is a fixed
			// 8, not MyData.spanTime.
			return true;
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// 判断时间戳是否在本月之前
	/// </summary>
	/// <param name="originTimeStemp"></param>
	/// <returns></returns>
	public static bool IsOtherMonth(long originTimeStemp)
	{
		// Uses the system clock.
		DateTime currentTime = DateTime.Now;
		int currentYear = currentTime.Year;
		int currentMonth = currentTime.Month;
		int currentDay = currentTime.Day;
		int currentHour = currentTime.Hour;

		//如果现在时边在 1号 且时间小于 8点
		if (currentDay == 1 && currentHour < MyData.spanTime)
		{
			// Before spanTime on the 1st the previous month still counts as current; January rolls
			// back to December of the year before.
			currentMonth = currentMonth - 1;
			if (currentMonth <= 0)
			{
				currentMonth = 12;
				currentYear = currentYear - 1;
			}
		}

		// The boundary is 08:00 on the 1st of the chosen month, a fixed hour independent of
		// spanTime.
		DateTime timeFirstDay = new DateTime(currentYear, currentMonth, 1, 8, 0, 0);
		long timeStampFirstDay = GetOneTimeStamp(timeFirstDay);  //原点时间戳

		// True when the stamp predates that boundary. Example: at 05:00 on the 1st with spanTime
		// 8, the boundary is the 1st of the previous month at 08:00, so only stamps older than
		// that count as another month.
		if (originTimeStemp < timeStampFirstDay)
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// 获取一个随机数
	/// </summary>
	/// <returns></returns>
	public static int GetNewNumber(int MaxNumber = 1000)
	{
		// Uniform integer in [0, MaxNumber), since Unity's integer Range excludes the maximum; a
		// MaxNumber of 0 or 1 returns 0.
		int randomNumber = UnityEngine.Random.Range(0, MaxNumber);
		return randomNumber;
	}

	//---在allArray中弹出currentArray中没有的数
	public static int GetRandom(int[] allArray, int[] currentArray)
	{
		// Collects the items of allArray that are absent from currentArray, keeping their order
		// and duplicates, and returns one from a uniformly random position.
		List<int> listA = new List<int>();

		foreach (int item in allArray)
		{
			if (!currentArray.Contains(item))
			{
				listA.Add(item);
			}
		}
		// When nothing is left after filtering, GetNewNumber returns 0 and indexing the empty
		// array throws.
		int[] aa = new int[listA.Count];
		listA.CopyTo(aa);
		int random = GetNewNumber(listA.Count);
		return aa[random];
	}

	//从allArray中获取 currentArray中没有的数

	public static int[] GetNewTaskID(int[] allArray, int[] currentArray, int num)
	{
		// Filters allArray against currentArray as GetRandom does, then takes num distinct
		// positions from the result and returns their items in pick order.
		List<int> listA = new List<int>();

		//遍历出allArray中currentArray没有重复的数组
		foreach (int item in allArray)
		{
			if (!currentArray.Contains(item))
			{
				listA.Add(item);
			}
		}

		//在listA中随机获取 num 个数
		List<int> listRandom = GetDontRepeatRandomNumbers(listA.Count, num);

		int[] taskTypeIDArray = new int[listRandom.Count];
		for (int i = 0; i < taskTypeIDArray.Length; i++)
		{
			// GetDontRepeatRandomNumbers returns 1-based positions, hence the -1: with listA {10,
			// 20, 30}, a pick of 3 returns 30.
			taskTypeIDArray[i] = listA[listRandom[i] - 1];
		}
		return taskTypeIDArray;
	}

	/// <summary>
	/// 随机取 getcount 个数  length是原始的数量
	/// </summary>
	/// <param name="length"></param>
	/// <param name="getcount"></param>
	/// <returns></returns>
	public static List<int> GetDontRepeatRandomNumbers(int length, int getcount)
	{
		// Partial Fisher–Yates draw of getcount distinct values from 1..length. Each pick swaps
		// the chosen value to the end of the live range and then shrinks that range, so no value
		// can be drawn twice.
		List<int> getList = new List<int>();
		List<int> originlist = new List<int>();
		for (int i = 1; i <= length; i++)
		{
			originlist.Add(i);
		}

		int index = 0;
		int currentcount = length;
		int temp = 0;
		for (int i = 0; i < getcount; i++)
		{
			// The range [0, currentcount) covers only the values not yet taken.
			index = UnityEngine.Random.Range(0, currentcount);
			getList.Add(originlist[index]);
			// Example with length 4 and index 1 on the first pass: value 2 is taken and swapped
			// with 4, the list becomes {1,4,3,2}, and only the first three remain eligible.
			if (index != currentcount - 1)
			{
				temp = originlist[index];
				originlist[index] = originlist[currentcount - 1];
				originlist[currentcount - 1] = temp;
			}
			currentcount--;
		}
		return getList;
	}

	/// <summary>
	/// 扭蛋得卡牌名字
	/// </summary>
	/// <returns></returns>
	public static string DrawingRandomName()
	{
		// Uniform pick from MyData.listDrawingName; the chosen ID is then looked up in
		// dicRandomName for the current language, so every listed ID must have an entry there.
		int index = GetNewNumber(MyData.listDrawingName.Count);
		int ID = MyData.listDrawingName[index];
		return MyDictionary.dicRandomName[ID][MyData.LanguageID];
	}

	#region 属性排序 使用冒泡排序
	/// <summary>
	/// 生物属性排序  
	/// </summary>
	/// <param name="_attIndex">0力量 1智慧 2魅力 3体力 4技巧 5幸运</param>
	/// <param name="_allBioAttribute">所有生物的属性集合</param>
	/// <param name="_biologyGridContent">生物属性界面的生物预制</param>
	/// <param name="length">属性长度</param>
	/// <param name="sort">1为降序  ;  2为升序</param>
	public static void AttributeSort(int _attIndex, List<int[]> _allBioAttribute, Transform _biologyGridContent, int length = 6, int sort = 1)
	{
		int[] temp = new int[length];
		int tempIndex = 0;
		// Selection sort: each pass finds the extreme value of column _attIndex from position i
		// onward and swaps that row into position i. The same swap is mirrored on the children of
		// _biologyGridContent, so child k must correspond to list entry k before the call.
		for (int i = 0; i < _allBioAttribute.Count - 1; i++)
		{
			tempIndex = i;
			for (int j = i; j < _allBioAttribute.Count; j++)
			{
				// sort 1 keeps the larger value for descending order, and any other value gives
				// ascending order. Strict comparisons keep the earlier index on ties, though a
				// later swap can still reorder equal entries.
				if (sort == 1)
				{
					if (_allBioAttribute[j][_attIndex] > _allBioAttribute[tempIndex][_attIndex])
					{
						tempIndex = j;
					}
				}
				else
				{
					if (_allBioAttribute[j][_attIndex] < _allBioAttribute[tempIndex][_attIndex])
					{
						tempIndex = j;
					}
				}
			}

			if (tempIndex != i)
			{
				temp = _allBioAttribute[tempIndex];

				_allBioAttribute[tempIndex] = _allBioAttribute[i];
				_allBioAttribute[i] = temp;

				//交换排序预制体
				_biologyGridContent.GetChild(tempIndex).SetSiblingIndex(i);
				// Moving child tempIndex to i pushes the old child i to i+1. Moving that child to
				// tempIndex then shifts the ones in between back, so the net effect swaps children
				// i and tempIndex. Example: ABCD with i 0 and tempIndex 2 becomes CABD, then CBAD.
				_biologyGridContent.GetChild(i + 1).SetSiblingIndex(tempIndex);
			}
		}
	}


	/// <summary>
	/// Same selection sort and mirrored child swap, applied to a plain int list; sort has the same
	/// meaning as in AttributeSort.
	/// </summary>
	public static void MySort(List<int> level, Transform _biologyGridContent, int sort = 1)
	{
		int tempIndex = 0;
		for (int i = 0; i < level.Count - 1; i++)
		{
			tempIndex = i;
			for (int j = i; j < level.Count; j++)
			{
				if (sort == 1)
				{
					if (level[j] > level[tempIndex])
					{
						tempIndex = j;
					}
				}
				else
				{
					if (level[j] < level[tempIndex])
					{
						tempIndex = j;
					}
				}
			}

			if (tempIndex != i)
			{
				int temp = level[tempIndex];

				level[tempIndex] = level[i];
				level[i] = temp;

				//交换排序预制体
				_biologyGridContent.GetChild(tempIndex).SetSiblingIndex(i);
				_biologyGridContent.GetChild(i + 1).SetSiblingIndex(tempIndex);
			}
		}
	}
	/// <summary>
	/// 生物属性排序     浮点型  1为降序    2为升序
	/// </summary>
	/// <param name="_attIndex"></param>
	/// <param name="_allBioAttribute"></param>
	/// <param name="_biologyGridContent"></param>
	/// <param name="length"></param>
	/// <param name="sort"></param>
	public static void AttributeSort(int _attIndex, List<float[]> _allBioAttribute, Transform _biologyGridContent, int length = 8, int sort = 1)
	{
		float[] temp = new float[length];
		int tempIndex = 0;
		// Float version of the selection sort above, with the same child swap and the same meaning
		// for sort.
		for (int i = 0; i < _allBioAttribute.Count - 1; i++)
		{
			tempIndex = i;
			for (int j = i; j < _allBioAttribute.Count; j++)
			{
				if (sort == 1)
				{
					if (_allBioAttribute[j][_attIndex] > _allBioAttribute[tempIndex][_attIndex])
					{
						tempIndex = j;
					}
				}
				else
				{
					if (_allBioAttribute[j][_attIndex] < _allBioAttribute[tempIndex][_attIndex])
					{
						tempIndex = j;
					}
				}
			}

			if (tempIndex != i)
			{
				temp = _allBioAttribute[tempIndex];

				_allBioAttribute[tempIndex] = _allBioAttribute[i];
				_allBioAttribute[i] = temp;

				//交换排序预制体
				_biologyGridContent.GetChild(tempIndex).SetSiblingIndex(i);
				_biologyGridContent.GetChild(i + 1).SetSiblingIndex(tempIndex);
			}
		}
	}
	#endregion

	/// <summary>
	/// 将包含 bp为 int 型的字符串 转化为  string 型的
	/// </summary>
	/// <param name="drawingID">原始string</param>
	/// <param name="char1">分隔符</param>
	/// <param name="char2">分隔符</param>
	/// <returns>返回bpimage拼接的string型的字符串</returns>
	public static string DrawingIDToString(string drawingID, char char1 = ',', char char2 = ',')
	{
		// Maps each char1-separated drawing ID through MyDictionary.dicDraw to its DrawingPic name
		// and joins the names with char2, so "5,7" becomes pic5, char2, pic7. Each ID must parse
		// as an int and exist in dicDraw, or Convert or the lookup throws.
		string[] bityArray = drawingID.Split(char1);
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < bityArray.Length; i++)
		{
			string partName = MyDictionary.dicDraw[System.Convert.ToInt32(bityArray[i])].DrawingPic;
			sb.Append(partName).Append(char2);
		}
		// Drops the separator left after the last name; an empty result from a failed lookup is
		// not possible because any failure has already thrown.
		return sb.Remove(sb.Length - 1, 1).ToString();
	}

	/// <summary>
	/// 将包含 string 型的 drawingID 转化为 int 型的
	/// </summary>
	/// <param name="str"></param>
	/// <returns></returns>
	public static string DrawingStrToInt(string str, char delimiter)
	{
		// Reverse direction: each picture name is looked up in MyData.myHaveDrawingWithIageName
		// and the DrawingIDs are joined with commas, whatever the input delimiter. A name that is
		// not in that dictionary throws.
		string[] bityArray = str.Split(delimiter);
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < bityArray.Length; i++)
		{
			int id = MyData.myHaveDrawingWithIageName[bityArray[i]].DrawingID;
			sb.Append(id).Append(',');
		}
		return sb.Remove(sb.Length - 1, 1).ToString();
	}

	/// <summary>
	/// 更换自己的野兽换装
	/// </summary>
	/// <param name="bioPoint"></param>
	/// <param name="parts"></param>
	public static void ChangCloth(Transform bioPoint, string[] parts)
	{
		// Puts the pooled sprite named parts[i] on the Image of child i; parts needs at least as
		// many entries as bioPoint has children, or the index throws.
		int len = bioPoint.childCount;
		for (int i = 0; i < len; i++)
		{
			bioPoint.GetChild(i).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(parts[i]);
		}
	}


	/// <summary>
	/// 把生物改变成相对应的样子   ==》点击生物背包的时候调用， 通过背包里的生物更换部件来显示出它的样子
	/// </summary>
	/// <param name="bio">生物 obj</param>
	/// <param name="_parts">部件名字</param>
	/// <param name="scale">是否进行缩放</param>
	public static void ChangCloth(Transform bio, string _parts, float scale)
	{
		//先修改大小
		bio.localScale = new Vector3(scale, scale, scale);

		//在修改换装
		string[] parts = _parts.Split('|');

		// Parts are '|'-separated here and matched to the children by position.
		int len = bio.childCount;

		for (int i = 0; i < len; i++)
		{
			//这里是会将旧的图片替换即使找不到新图片空白所在的部分也是会没有 所以这里要进行判断
			bio.GetChild(i).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(parts[i]);
			// Parts the player owns show in full colour; the rest are tinted opaque black as a
			// silhouette, except a child named "face", which is made fully transparent instead.
			if (MyData.myHaveDrawingWithIageName.ContainsKey(parts[i]))
			{ //判断生物身上的部件是否为空 如果为空的话 则生物不为全白色而是全黑色  其中区别在于alpha通道的值为255或者为零导致
				bio.GetChild(i).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			}
			else
			{
				bio.GetChild(i).GetComponent<Image>().color = new Color32(0, 0, 0, 255);
				if (bio.GetChild(i).name.Equals("face"))
				{
					bio.GetChild(i).GetComponent<Image>().color = new Color32(0, 0, 0, 0);
				}
			}
		}  //改变一个

	}


	/// <summary>
	/// 把生物改变成相对应的样子   ==》点击生物背包的时候调用， 通过背包里的生物更换部件来显示出它的样子
	/// </summary>
	/// <param name="bio">生物 obj</param>
	/// <param name="_parts">部件名字</param>
	/// <param name="scale">是否进行缩放</param>
	public static void ChangCloth_Image(Transform bio, string _parts, float scale)
	{
		//先修改大小
		bio.localScale = new Vector3(scale, scale, scale);

		//在修改换装
		//转化为 string 型的
		string partsNameStr = DrawingIDToString(_parts, ',', ',');
		// DrawingIDToString joined the names with commas, so splitting on ',' gives one picture
		// name per child, in the same order as the IDs.
		string[] parts = partsNameStr.Split(',');

		int len = bio.childCount;

		for (int i = 0; i < len; i++)
		{
			bio.GetChild(i).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(parts[i]);
		}
	}


	/// <summary>
	/// 把生物改变成相对应的样子   ==》点击生物背包的时候调用， 通过背包里的生物更换部件来显示出它的样子
	/// </summary>
	/// <param name="bio">生物 obj</param>
	/// <param name="_parts">部件名字</param>
	/// <param name="scale">是否进行缩放</param>
	public static void ChangCloth_Image_string(Transform bio, string _parts, float scale, char c = ',')
	{
		//先修改大小
		bio.localScale = new Vector3(scale, scale, scale);

		//在修改换装

		string[] parts = _parts.Split(c);

		// Takes picture names directly, split on c, with no ID lookup.
		int len = bio.childCount;

		for (int i = 0; i < len; i++)
		{
			bio.GetChild(i).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(parts[i]);
		}
	}


	/// <summary>
	/// 模拟生物场景换装的
	/// </summary>
	/// <param name="bio"></param>
	/// <param name="_parts"></param>
	/// <param name="scale"></param>
	public static void ChangCloth_Bone(Transform bio, string _parts, float scale, char separator = ',', bool isIntTypeParts = true)
	{
		//先修改大小
		scale *= 2;
		// The requested scale is doubled before it is applied, so a scale of 0.5 gives a local
		// scale of 1.
		bio.localScale = new Vector3(scale, scale, scale);

		string partsNameStr = string.Empty;
		// When isIntTypeParts is true, the input is read as comma-separated drawing IDs and turned
		// into comma-joined names, so separator must then be ',' for the split below to line up.
		if (isIntTypeParts)
		{
			//转化成 string 型的 数据
			partsNameStr = DrawingIDToString(_parts, ',', ',');
		}
		else
		{
			partsNameStr = _parts;
		}

		//在修改换装
		string[] parts = partsNameStr.Split(separator);

		// Parts go onto the Anima2D SpriteMeshInstance components under the first child, not onto
		// UI Images, and are matched to those grandchildren by position.
		int len = bio.GetChild(0).childCount;

		for (int i = 0; i < len; i++)
		{
			bio.GetChild (0).GetChild (i).GetComponent<SpriteMeshInstance> ().spriteMesh = MyPoolManager.instance.GetSpriteMesh (parts [i]);
		}
	}

	/// <summary>
	/// 货架上的shelf
	/// </summary>
	public static void ChangCloth_SceneImageBio(int boneID, string partsID, Transform parent, float size)
	{
		Transform shelfBio;
		// boneID 0 fetches the "Humanoid_Self" prefab from the pool under parent; any other value
		// fetches "FourFoot_Self".
		if (boneID == 0)
		{
			shelfBio = MyPoolManager.instance.GetOnePrefab("Humanoid_Self", parent);
		}
		else
		{
			shelfBio = MyPoolManager.instance.GetOnePrefab("FourFoot_Self", parent);
		}
	}

	/// <summary>
	/// 找到旧扭蛋中的卡片在新扭蛋中的对应ID卡片
	/// </summary>
	/// <param name="OldDrawingID"></param>
	/// <returns></returns>
	public static int OldDrawingToNewDrawing(int OldDrawingID)
	{

		// Translates an ID through its picture name: dicDraw gives the DrawingPic, and the
		// owned-drawing dictionary keyed by picture name gives the current DrawingID. If either
		// lookup fails, the input ID is returned unchanged.
		if (!MyDictionary.dicDraw.ContainsKey(OldDrawingID))
		{
			return OldDrawingID;
		}
		string imageName = MyDictionary.dicDraw[OldDrawingID].DrawingPic;

		if (!MyData.myHaveDrawingWithIageName.ContainsKey(imageName))
		{
			return OldDrawingID;
		}
		int newID = MyData.myHaveDrawingWithIageName[imageName].DrawingID;

		return newID;
	}

	/// <summary>
	/// 根据牌子的 ID 解析牌子的稀有度
	/// </summary>
	/// <param name="drawingID"></param>
	/// <returns></returns>
	public static int DrawingRare(int drawingID)
	{
		int rare = 0;
		// Rarity is stored as text; the part after the first underscore is parsed as the number,
		// so "prefix_3" gives 3. Text without an underscore or with a non-number there throws.
		rare = System.Convert.ToInt32(MyDictionary.dicDraw[drawingID].Rarity.Split('_')[1]);
		return rare;
	}

	/// <summary>
	/// 根据ID获取牌子的label
	/// </summary>
	/// <param name="drawingID"></param>
	/// <returns></returns>
	public static string DrawingStyle(int drawingID)
	{
		// Text of DrawingPic before its first dot; a name with no dot is returned whole.
		return MyDictionary.dicDraw[drawingID].DrawingPic.Split('.')[0];
	}

	/// <summary>
	/// 取星星等级
	/// </summary>
	/// <returns></returns>
	public static int DrawingStarLevel(int drawingID)
	{
		int starLevel = 0;
		try
		{

			// Same underscore format as Rarity, but any failure (unknown ID, no underscore, not a
			// number) yields 0 instead of throwing.
			starLevel = System.Convert.ToInt32(MyDictionary.dicDraw[drawingID].StarLevel.Split('_')[1]);
		}
		catch (System.Exception)
		{
			starLevel = 0;

		}
		return starLevel;
	}

	/// <summary>
	/// 获得物品的lock， 、、
	/// </summary>
	/// <returns></returns>
	public static int GetDrawingItemIndex(int boneID, string partsPicName)
	{
		//动物索引
		//0 head
		//1 face
		//2 body
		//3.hand
		//4.foot
		//5.tail
		//植物索引
		//0 head
		//1 face
		//2 body
		//3.foot
		//4.tail
		int itemIndex = 0;
		// The part label is the third dot-separated field of the picture name, so "a.b.head" gives
		// head; a name with fewer than three fields throws.
		string label = partsPicName.Split('.')[2];
		// boneID 1 uses the five-slot layout that has no hand, and any other boneID uses the
		// six-slot layout. Unknown labels fall through to index 0, the same as head.
		if (boneID == 1)
		{//植物
			switch (label)
			{
				case "head":
					itemIndex = 0;
					break;
				case "face":
					itemIndex = 1;
					break;
				case "body":
					itemIndex = 2;
					break;
				case "foot":
					itemIndex = 3;
					break;
				case "tail":
					itemIndex = 4;
					break;
				default:
					break;
			}
		}
		else
		{
			switch (label)
			{
				case "head":
					itemIndex = 0;
					break;
				case "face":
					itemIndex = 1;
					break;
				case "body":
					itemIndex = 2;
					break;
				case "hand":
					itemIndex = 3;
					break;
				case "foot":
					itemIndex = 4;
					break;
				case "tail":
					itemIndex = 5;
					break;
				default:
					break;
			}
		}

		return itemIndex;
	}

	/// <summary>
	/// 获得物品的lock， 、、
	/// </summary>
	/// <returns></returns>
	public static int GetDrawingItemIndex(int boneID, int partsID)
	{
		//动物索引
		//0 head
		//1 face
		//2 body
		//3.hand
		//4.foot
		//5.tail
		//植物索引
		//0 head
		//1 face
		//2 body
		//3.foot
		//4.tail
		int itemIndex = 0;
		// Same mapping as the string overload, after looking up partsID's picture name in dicDraw;
		// an unknown partsID throws.
		string partsPicName = MyDictionary.dicDraw[partsID].DrawingPic;
		string label = partsPicName.Split('.')[2];
		if (boneID == 1)
		{//植物
			switch (label)
			{
				case "head":
					itemIndex = 0;
					break;
				case "face":
					itemIndex = 1;
					break;
				case "body":
					itemIndex = 2;
					break;
				case "foot":
					itemIndex = 3;
					break;
				case "tail":
					itemIndex = 4;
					break;
				default:
					break;
			}
		}
		else
		{
			switch (label)
			{
				case "head":
					itemIndex = 0;
					break;
				case "face":
					itemIndex = 1;
					break;
				case "body":
					itemIndex = 2;
					break;
				case "hand":
					itemIndex = 3;
					break;
				case "foot":
					itemIndex = 4;
					break;
				case "tail":
					itemIndex = 5;
					break;
				default:
					break;
			}
		}

		return itemIndex;
	}


	/// <summary>
	/// 获得动画名字
	/// </summary>
	/// <returns></returns>
	public static string GetDrawingAnimationName(int boneID, int itemIndex)
	{
		// boneID 0 gives "HumanoidDrawing" plus itemIndex, and any other value gives
		// "fourFootDrawing" plus itemIndex; the two prefixes differ in capitalisation.
		if (boneID == 0)
		{
			return "HumanoidDrawing" + itemIndex;
		}
		else
		{
			return "fourFootDrawing" + itemIndex;
		}

	}

	/// <summary>
	/// 销毁背包中所有物品
	/// </summary>
	public static void DestoryBiology(Transform humanoidPoint = null, Transform fourFootPoint = null)
	{

		// Both parents are optional; _DestoryBiology ignores a null one.
		_DestoryBiology(humanoidPoint);
		_DestoryBiology(fourFootPoint);

	}


	/// <summary>
	/// Resets each creature under parent to its default look and hands it back to MyPoolManager.
	/// </summary>
	private static void _DestoryBiology(Transform parent)
	{
		// 销毁生物货架上的所有预制
		//背包里边有东西了
		if (parent != null && parent.childCount > 0)
		{

			// Runs from the last child down, because each child is moved out of parent, which
			// would shift the indices under a forward loop.
			for (int j = parent.childCount - 1; j >= 0; j--)
			{//删除生物符号

				Transform Humanoid_Self = parent.GetChild(j);
				// The creature is re-parented under the object tagged GameController and placed at
				// local x 50 before release. FindGameObjectWithTag returns null when no such
				// object exists, and reading .transform would then throw.
				Humanoid_Self.SetParent(GameObject.FindGameObjectWithTag("GameController").transform);
				Humanoid_Self.localPosition = new Vector3(50, 0, 0);
				//物品
				Transform divide = Humanoid_Self.GetChild(0);
				// Every part under the first child is re-enabled, returned to sorting order 0 and
				// tinted white, undoing any silhouette or layering applied while it was on
				// display.
				for (int k = 0; k < divide.childCount; k++)
				{
					divide.GetChild(k).gameObject.SetActive(true);
					SpriteMeshInstance spriteMe = divide.GetChild(k).GetComponent<SpriteMeshInstance>();
					spriteMe.sortingOrder = 0;
					spriteMe.color = Color.white;
				}

				// Optional extra sprites under zhongxin are hidden and reset when present; any
				// that are missing are skipped.
				Transform face = Humanoid_Self.Find("zhongxin/animal.1.face_Lovely");
				if (face != null)
				{
					face.GetComponent<SpriteMeshInstance>().sortingOrder = 0;
					face.gameObject.SetActive(false);
				}
				Transform xin = Humanoid_Self.Find("zhongxin/xin");
				if (xin != null)
				{
					xin.GetComponent<SpriteMeshInstance>().sortingOrder = 0;
					xin.gameObject.SetActive(false);
				}
				Transform hua = Humanoid_Self.Find("zhongxin/hua");
				if (hua != null)
				{
					hua.GetComponent<SpriteMeshInstance>().sortingOrder = 0;
					hua.gameObject.SetActive(false);
				}
				Transform shan = Humanoid_Self.Find("zhongxin/shan");
				if (shan != null)
				{
					shan.GetComponent<SpriteMeshInstance>().sortingOrder = 0;
					shan.gameObject.SetActive(false);
				}
				// Scale is reset as well, since the ChangCloth methods change localScale.
				Humanoid_Self.localScale = Vector3.one;
				MyPoolManager.instance.DelGameObject(Humanoid_Self);

			}
		}
	}

	/// <summary>
	/// 动物使用的点
	/// </summary>
	public static void AddListWalkPoint()
	{
		// Appends fixed walk points to MyData.listWalkPoint, each repeating y as z. The list is
		// only appended to, so calling this twice duplicates every point.
		MyData.listWalkPoint.Add(new Vector3(-0.045f, -8.523f, -8.523f));
		MyData.listWalkPoint.Add(new Vector3(-6.971f, -4.965f, -4.965f));
		MyData.listWalkPoint.Add(new Vector3(-2.294f, -1.407f, -1.407f));
		MyData.listWalkPoint.Add(new Vector3(2.492f, -3.874f, -3.874f));
		MyData.listWalkPoint.Add(new Vector3(-0.634f, -2.218f, -2.218f));
		MyData.listWalkPoint.Add(new Vector3(-4.284f, -0.425f, -0.425f));
		MyData.listWalkPoint.Add(new Vector3(-7.758f, 1.306f, 1.306f));
		MyData.listWalkPoint.Add(new Vector3(5.786f, -1.982f, -1.982f));
		MyData.listWalkPoint.Add(new Vector3(2.647f, -0.49f, -0.49f));
		MyData.listWalkPoint.Add(new Vector3(-0.895f, 1.343f, 1.343f));
		MyData.listWalkPoint.Add(new Vector3(-4.562f, 3.146f, 3.146f));
		MyData.listWalkPoint.Add(new Vector3(9.484f, -0.21f, -0.21f));
		MyData.listWalkPoint.Add(new Vector3(6.314f, 1.359f, 1.359f));
		MyData.listWalkPoint.Add(new Vector3(2.772f, 3.192f, 3.192f));
		MyData.listWalkPoint.Add(new Vector3(-0.864f, 4.995f, 4.995f));
		MyData.listWalkPoint.Add(new Vector3(13.11f, 1.606f, 1.606f));
		MyData.listWalkPoint.Add(new Vector3(10f, 3.192f, 3.192f));
		MyData.listWalkPoint.Add(new Vector3(6.438f, 4.995f, 4.995f));
		MyData.listWalkPoint.Add(new Vector3(2.787f, 6.813f, 6.813f));

		// Also fills the shop NPC points, so one call to AddListWalkPoint sets up both lists.
		ShopNpcPoint();
	}

	public static void ShopNpcPoint()
	{
		// Appends to MyData.listShopNpcWalkPoint without clearing it, with y repeated as z like
		// the points above.
		MyData.listShopNpcWalkPoint.Add(new Vector3(-3.521f, -3.38f, -3.38f));
		MyData.listShopNpcWalkPoint.Add(new Vector3(-1.781f, -4.41f, -4.41f));
		MyData.listShopNpcWalkPoint.Add(new Vector3(-0.412f, -5.027f, -5.027f));
		MyData.listShopNpcWalkPoint.Add(new Vector3(0.916f, -5.67f, -5.67f));
		MyData.listShopNpcWalkPoint.Add(new Vector3(-1.626f, -7.995f, -7.995f));
		MyData.listShopNpcWalkPoint.Add(new Vector3(-8.54f, -4.545f, -4.545f));
	}


	/// <summary>
	///修改玩家表 
	/// </summary>
	public static void AddPlayerTable()
	{
		// Dictionary.Add throws on a key that already exists, so this can only run once unless
		// dicPlayerTable is cleared first.
		MyDictionary.dicPlayerTable.Add("playerID", "string");
		MyDictionary.dicPlayerTable.Add("playerPhone", "string");
		MyDictionary.dicPlayerTable.Add("playerQQ", "string");
		MyDictionary.dicPlayerTable.Add("playerWeiChart", "string");
		MyDictionary.dicPlayerTable.Add("playerFaceBook", "string");
		MyDictionary.dicPlayerTable.Add("nickName", "string");
		MyDictionary.dicPlayerTable.Add("grade", "int");
		MyDictionary.dicPlayerTable.Add("title", "string");
		MyDictionary.dicPlayerTable.Add("experience", "int");
		MyDictionary.dicPlayerTable.Add("diamond", "int");
		MyDictionary.dicPlayerTable.Add("gold", "int");
		MyDictionary.dicPlayerTable.Add("playerPic", "string");


	}



	//根据身上有的的生物部件计算出总的六维属性加成 
	public static int[] GetOneBioSixAttributeNew(string _biologyAllParts)
	{
		//初始化六维
		int sixCount = 6;
		// ids tracks the IDs already counted. The first occurrence of an ID adds its attributes
		// and records it; the second contributes zeros and removes it again, so a third occurrence
		// counts once more. Entries equal to the text "null" contribute zeros.
		List<int> ids = new List<int>();
		// The input is comma-separated drawing IDs, one per part; every entry other than "null"
		// must parse as an int and exist in dicDraw.
		string[] sixDrawingID = _biologyAllParts.Split(',');

		int[][] bioPartSix = new int[sixDrawingID.Length][];
		int[] bioPartSix_num = new int[sixCount];
		for (int i = 0; i < bioPartSix_num.Length; i++)
		{
			bioPartSix_num[i] = 0;
		}
		//通过drawing id 获得相对的六维属性
		for (int i = 0; i < sixDrawingID.Length; i++)
		{
			if (sixDrawingID[i] != "null")
			{
				if (!ids.Contains(Convert.ToInt32(sixDrawingID[i])))
				{
					MyDrawing drawing = MyDictionary.dicDraw[Convert.ToInt32(sixDrawingID[i])];
					// Attributes are placed into the six slots in the order 1, 4, 6, 2, 3, 5.
					// GetProductionAttributeNew sums slots 0–2 and 3–5 separately, so this order
					// decides which attributes feed each sum.
					bioPartSix[i] = new int[] {
					drawing.DrawingAttribute1, drawing.DrawingAttribute4, drawing.DrawingAttribute6,
					drawing.DrawingAttribute2, drawing.DrawingAttribute3, drawing.DrawingAttribute5
				};
					ids.Add(Convert.ToInt32(sixDrawingID[i]));

				}
				else
				{
					bioPartSix[i] = new int[6];
					ids.Remove(Convert.ToInt32(sixDrawingID[i]));
				}
			}
			else
			{
				bioPartSix[i] = new int[6];
			}
		}
		//对每一张牌子中对相同的六维进行求和
		for (int i = 0; i < 6; i++)
		{
			// Column sums over all parts. Example: parts giving {1,0,2,0,0,0} and {3,1,0,0,0,4}
			// total {4,1,2,0,0,4}.
			int tempSix = 0;
			for (int j = 0; j < sixDrawingID.Length; j++)
			{
				tempSix += bioPartSix[j][i];
			}

			bioPartSix_num[i] = tempSix;
		}

		return bioPartSix_num;
	}

	/// <summary>
	/// 获取自己需求的生物六维 如果自己当前的六维小于需求六维 则返回false 即没有达标
	/// </summary>
	/// <param name="_bioSixAttribute">当前生物装备六维</param>
	/// <param name="_demandNum">需求数字六维</param>
	/// <returns></returns>
	public static bool JudgeBioSixAttIsSatisfy(int[] _bioSixAttribute, int[] _demandNum)
	{
		bool _isSatisfy = true;

		// True only when every demanded value is met or exceeded, and the loop stops at the first
		// shortfall. _bioSixAttribute must be at least as long as _demandNum, and an empty demand
		// returns true.
		for (int i = 0; i < _demandNum.Length; i++)
		{
			if (_bioSixAttribute[i] < _demandNum[i])
			{
				_isSatisfy = false;
				break;
			}
		}
		return _isSatisfy;
	}

	/// <summary>
	/// 得到一个数组中最大值对应的index值
	/// </summary>
	/// <param name="array"></param>
	/// <returns></returns>
	public static int GetArrayMaxValueIndex(int[] array)
	{
		// Returns -1 for null or empty input.
		if (array == null || array.Length == 0)
		{
			return -1;
		}

		int index = 0;
		int max = array[index];

		if (array.Length == 1)
		{
			return index;
		}

		for (int i = 1; i < array.Length; i++)
		{
			// The strict comparison keeps the first index on ties, so {2,5,5} returns 1.
			if (array[i] > max)
			{
				max = array[i];
				index = i;
			}
		}
		return index;
	}

	/// <summary>
	/// 判断一个数组中该index对应的值是否是最大值   
	/// 注:如果有两个相同的最大值   则都会返回true
	/// </summary>
	/// <param name="array"></param>
	/// <param name="judgeIndex"></param>
	/// <returns></returns>
	public static bool JudgeOneIndexValueIsMaxInArray(int[] array, int judgeIndex)
	{
		// An index past the end returns false; a negative index is not checked and throws on the
		// lookup below.
		if (judgeIndex >= array.Length)
		{
			return false;
		}

		int judgeValue = array[judgeIndex];
		for (int i = 0; i < array.Length; i++)
		{
			// No element may exceed the value at judgeIndex; equal values do not disqualify it.
			if (array[i] > judgeValue)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// 瓶子的改变
	/// </summary>
	/// <param name="rect"></param>
	/// <param name="x"></param>
	public static void ChangeSlider(RectTransform rect, float x)
	{
		// Scales the current width by x, so repeated calls compound on the size already changed.
		// Above 0.1 only the width changes; at or below it the height becomes the square root of
		// 62.28 times the new width. Example: width 100 and x 0.05 give width 5 and height
		// sqrt(311.4), about 17.6.
		Vector2 v2 = rect.sizeDelta;
		float w = v2.x;
		float h = v2.y;
		w *= x;

		if (x > 0.1)
		{
			rect.sizeDelta = new Vector2(w, h);//生产长宽 
		}
		else
		{
			h = Mathf.Sqrt(62.28f * w);
			rect.sizeDelta = new Vector2(w, h);
		}
	}

	/// <summary>
	/// 权重值算法成长相关属性
	/// 现在进度条的长度  修改成  进度条的度数    
	/// 判断的临界值为 临界值 2/5
	/// </summary>
	/// <param name="sliderMaxSizeDelta">当前有的slider的最大值</param>
	/// <param name="currentPercentage">当前提供的百分比  只能当小于1的情怀进行传资数值 如果大于1的话 重新写一个函数	</param>
	/// <param name="startChangeWidth">滑动条临界点  以该临界点来判定是否用算法来改变slider宽高 </param>
	/// <param name="coefficient">该系数1 的时候  相当于高不会改变  只是长度会改变  默认为0.3f </param>
	/// <returns></returns>
	public static Vector2 ChangeSlider(Vector2 sliderMaxSizeDelta, float currentPercentage, float startChangeWidth, float coefficient = 0.3f)
	{
		// Width is the full width times currentPercentage; height starts at the full height.
		float width = sliderMaxSizeDelta.x * currentPercentage;
		float height = sliderMaxSizeDelta.y;
		//中间临界点
		if (width < startChangeWidth)
		{
			// Below startChangeWidth the height shrinks linearly, from full height at the
			// threshold to (1 - coefficient) of full at zero width. Example: height 40,
			// coefficient 0.3, startChangeWidth 100 and width 50 give 0.7*40 + 0.3*0.5*40 = 34.
			height = (1 - coefficient) * height + coefficient * (width / startChangeWidth) * height;
		}

		//控制 整个滑块的大小 使其形成一个梯形
		Vector2 v2 = new Vector2(width, height);
		return v2;
	}
	/// <summary>
	/// 根据六维属性获取生产时间加成和生产间隔减少
	/// </summary>
	/// <param name="_bioSixAttribute"></param>
	/// <param name="_isSatisfy"></param>
	/// <param name="bioAttIncrement"></param>
	/// <returns></returns>
	public static float[] GetProductionAttributeNew(int[] _bioSixAttribute, bool _isSatisfy = false , float bioAttIncrement = 0f)
	{
		// Sums slots 0–2 into one index and slots 3–5 into another, each scaled by 1 +
		// bioAttIncrement when _isSatisfy is true, and uses them as keys into
		// dicProductionAttributeNew. The first sum gives IncreaseWorkingTime and the second gives
		// ReduceProductionInterval; a sum with no table entry throws.
		float[] _proAtt = new float[2];
		int tempLoveIndex;
		int tempWorkIndex;
		if (!_isSatisfy)
		{
			tempLoveIndex = _bioSixAttribute[0] + _bioSixAttribute[1] + _bioSixAttribute[2];
			tempWorkIndex = _bioSixAttribute[3] + _bioSixAttribute[4] + _bioSixAttribute[5];
		}else
		{
			// Convert.ToInt32 rounds to the nearest integer with ties to even, so 10 * 1.25 = 12.5
			// becomes 12, not 13.
			tempLoveIndex = Convert.ToInt32((_bioSixAttribute[0] + _bioSixAttribute[1] + _bioSixAttribute[2]) * (bioAttIncrement+1));
			tempWorkIndex = Convert.ToInt32((_bioSixAttribute[3] + _bioSixAttribute[4] + _bioSixAttribute[5]) * (bioAttIncrement+1));
		}
		_proAtt[0] = MyDictionary.dicProductionAttributeNew[tempLoveIndex].IncreaseWorkingTime;
		_proAtt[1] = MyDictionary.dicProductionAttributeNew[tempWorkIndex].ReduceProductionInterval;
		return _proAtt;
	}

	public static float[] GetThreeProAttData(MyProductionBuilding myProductionBuilding, int[] _bioSixAttribute, bool _isSatisfy = false)
	{
		float[] threeAtt = new float[3];
		//通过爱心值获得  生产时间 生产间隔 生产速度

		float[] parAtt = GetProductionAttributeNew(_bioSixAttribute, _isSatisfy , myProductionBuilding.BiologyAttributeIncrement);


		// Working time grows by the first factor, the interval shrinks by the second, and slot 2
		// is their ratio. Example: base time 60 with 0.5 and base interval 10 with 0.2 give 90, 8
		// and 11.25. A reduction of 1 makes the interval zero and the ratio infinite.
		threeAtt[0] = myProductionBuilding.BasicsWorkingTime * (1f+parAtt[0]);
		threeAtt[1] = myProductionBuilding.BasicsProductionInterval * (1f - parAtt[1]);

		threeAtt[2] = threeAtt[0] / threeAtt[1];

		return threeAtt;
	}

	/// <summary>
	/// 加速消耗
	/// </summary>
	/// <param name="surplusTime"></param>
	/// <returns></returns>
	public static int AccelerateDiamond(int surplusTime)
	{
		// Rows of MyIOFile.accelerateDiamond are read in order as [time threshold, cost], and the
		// first row whose threshold is at or above surplusTime gives the cost, so the result
		// depends on row order. Past the last row the fixed value 8888 is returned.
		for (int i = 0; i < MyIOFile.accelerateDiamond.Length; i++)
		{
			if (System.Convert.ToInt32(MyIOFile.accelerateDiamond[i][0]) >= surplusTime)
			{
				return System.Convert.ToInt32(MyIOFile.accelerateDiamond[i][1]);
			}
		}
		return 8888;
	}

	/// <summary>
	/// 材料仓库是否溢出
	/// </summary>
	/// <param name="materialID"></param>
	public static void UpdateMyMaterialOverflowState(int materialID)
	{
		//如果是1-10号位小于的话 就把这个一号位添加都 字典判断里边进行判断
		if (materialID <= 10)
		{
			// Materials 1–10 each have their own storage, and the owned count is compared with
			// StorageMaxNum for that storage's current level. materialID must exist in
			// dicMyMaterialsDB, myMaterialStorage and dicMaterialStorage, or a lookup throws.
			int totalMyMaterial = MyData.dicMyMaterialsDB[materialID];
			int positionMatetialLevel = MyData.myMaterialStorage[materialID].Level;
			int positionMaterialMaxLevel = MyDictionary.dicMaterialStorage[materialID][positionMatetialLevel].StorageMaxNum;
			// Reaching the maximum exactly already counts as overflow.
			if (totalMyMaterial < positionMaterialMaxLevel)
			{
				if (MyData.dicMaterialOverflowState.ContainsKey(materialID))
				{

					MyData.dicMaterialOverflowState[materialID] = false;
				}
				else
				{
					MyData.dicMaterialOverflowState.Add(materialID, false);
				}
			}
			else
			{
				if (MyData.dicMaterialOverflowState.ContainsKey(materialID))
				{
					MyData.dicMaterialOverflowState[materialID] = true;
				}
				else
				{
					MyData.dicMaterialOverflowState.Add(materialID, true);
				}
			}
		}
		else
		{
			//材料从11- 43 等级
			int totalMyMaterial = 0;
			//计算材料十一号位以上的所有材料
			foreach (int i in MyDictionary.dicMaterial.Keys)
			{
				// All materials above 10 share one storage kept under key 100; their owned counts
				// are summed, skipping any the player has no entry for.
				if (i > 10 && MyData.dicMyMaterialsDB.ContainsKey(i))
				{
					totalMyMaterial += MyData.dicMyMaterialsDB[i];
				}
			}
			//通过仓库id 找到仓库的最大值
			int positionMatetialLevel = MyData.myMaterialStorage[100].Level;
			int positionMaterialMaxLevel = MyDictionary.dicMaterialStorage[100][positionMatetialLevel].StorageMaxNum;
			// The shared state is written under key 100, not under materialID, so callers checking
			// a high material must read key 100.
			if (totalMyMaterial < positionMaterialMaxLevel)
			{
				if (MyData.dicMaterialOverflowState.ContainsKey(100))
				{

					MyData.dicMaterialOverflowState[100] = false;
				}
				else
				{
					MyData.dicMaterialOverflowState.Add(100, false);
				}
			}
			else
			{
				if (MyData.dicMaterialOverflowState.ContainsKey(100))
				{
					MyData.dicMaterialOverflowState[100] = true;
				}
				else
				{
					MyData.dicMaterialOverflowState.Add(100, true);
				}
			}
		}
	}

	public static bool ExpendGold(int goldNumber)
	{
		// When the balance is short, a hint is shown and nothing changes. Otherwise the amount is
		// deducted and MyGDEController.ChangeGold is called. Spending exactly the balance
		// succeeds, and a negative amount passes the check and raises the balance.
		if (MyData.player.Gold < goldNumber)
		{
			WaitOpenHint.Instance.TextHint("金币不足");
			return false;
		}
		MyData.player.Gold -= goldNumber;
		MyGDEController.ChangeGold();
		return true;
	}

	public static bool ExpendDiamond(int diamondNumber)
	{
		if (MyData.player.Diamond < diamondNumber)
		{
			WaitOpenHint.Instance.TextHint("钻石不足");
			return false;
		}
		MyData.player.Diamond -= diamondNumber;
		MyGDEController.ChangeDiamond();
		return true;
	}

	/// <summary>
	/// Unlike the other Expend methods, the balance is passed in, and the new count haveNum -
	/// needNum is written through ChangTicket under ticketName.
	/// </summary>
	public static bool ExpendTicket(string ticketName, int haveNum, int needNum)
	{
		if (haveNum < needNum)
		{
			WaitOpenHint.Instance.TextHint("抽蛋券不足");
			return false;
		}
		MyGDEController.ChangTicket(ticketName, haveNum - needNum);
		return true;
	}

	public static bool ExpendFriendShip(int friendShipNumber)
	{
		if (MyData.player.Friendship < friendShipNumber)
		{
			WaitOpenHint.Instance.TextHint("友情值不足");
			return false;
		}
		MyData.player.Friendship -= friendShipNumber;
		MyGDEController.ChangeFriendShip();
		return true;
	}

	//根据商店提供的type  和ID值获取该物品的图片
	public static Sprite GetSprite_Type_ID(string type, int id)
	{
		// Only "currency", "material" and "bp" resolve a picture; every other type leaves picPath
		// empty and the method returns null.
		string picPath = string.Empty;
		switch (type)
		{
			case "currency":
				MyCurrency myCurrency = MyDictionary.dicMyCurrency[id];
				picPath = myCurrency.PicID;
				break;
			case "material":
				MyMaterial myMaterial = MyDictionary.dicMaterial[id];
				picPath = myMaterial.MaterialPic;
				break;
			case "bp":
				MyDrawing myDrawing = MyDictionary.dicDraw[id];
				// Drawing sprites use DrawingPic with a "_0" suffix.
				picPath = myDrawing.DrawingPic + "_0";
				break;
			case "decor":
				break;
			case "ornament":
				break;
			case "wallDecoration":
				break;
			case "floor":
				break;
			case "wallPaper":
				break;
			case "orderDecor":
				break;
			case "sisterClothes":
				break;
			case "brotherClothes":
				break;
			case "biology":
				break;
			default:
				break;
		}
		if (picPath == string.Empty)
		{
			return null;
		}
		Sprite sp = MyPoolManager.instance.GetSprite(picPath);
		return sp;
	}

	public static Sprite GetSprite_Type_ID(int id, int type)
	{
		string picPath = string.Empty;
		MyCurrency myCurrency = null;
		// For ids 1–3 the currency key is id itself, 4 uses type as the key, 5 always uses
		// currency 8, and any other id returns null.
		switch (id)
		{
			case 1:
				myCurrency = MyDictionary.dicMyCurrency[id];
				picPath = myCurrency.PicID;
				break;
			case 2:
				myCurrency = MyDictionary.dicMyCurrency[id];
				picPath = myCurrency.PicID;
				break;
			case 3:
				myCurrency = MyDictionary.dicMyCurrency[id];
				picPath = myCurrency.PicID;
				break;
			case 4:
				myCurrency = MyDictionary.dicMyCurrency[type];
				picPath = myCurrency.PicID;
				break;
			case 5:
				myCurrency = MyDictionary.dicMyCurrency[8];
				picPath = myCurrency.PicID;
				break;
			default:
				break;
		}

		if (picPath == string.Empty)
		{
			return null;
		}

		Sprite sp = MyPoolManager.instance.GetSprite(picPath);
		return sp;
	}

	//根据商店提供的type 和 ID 值获取信息提示板
	public static void HintInformationShow_Type_ID(Transform trans, string type, int id)
	{
		string name = string.Empty;
		string describe = string.Empty;
		// Resolves language keys for the name and description by type, as GetSprite_Type_ID does
		// for pictures. The hint is shown only when both keys were found, so unhandled types do
		// nothing.
		switch (type)
		{
			case "currency":
				MyCurrency myCurrency = MyDictionary.dicMyCurrency[id];
				name = myCurrency.NameLangID;
				describe = myCurrency.UseDescriptionLangID;
				break;
			case "material":
				MyMaterial myMaterial = MyDictionary.dicMaterial[id];
				name = myMaterial.MaterialNameID;
				describe = myMaterial.MaterialDescription;
				break;
			case "bp":
				MyDrawing myDrawing = MyDictionary.dicDraw[id];
				name = myDrawing.DrawingNameID;
				describe = myDrawing.DrawingPathTypeID;
				break;
			case "decor":
				break;
			case "ornament":
				break;
			case "wallDecoration":
				break;
			case "floor":
				break;
			case "wallPaper":
				break;
			case "orderDecor":
				break;
			case "sisterClothes":
				break;
			case "brotherClothes":
				break;
			case "biology":
				break;
			default:
				break;
		}
		if (name != string.Empty && describe != string.Empty)
		{
			string newName = MyDictionary.dicLanguageTable[name][MyData.LanguageID];  //物品名字
			string newDes = MyDictionary.dicLanguageTable[describe][MyData.LanguageID];  //物品描述
			AllInformationPrompt2018.Instance.HintInformationShow(trans, newName, newDes, 60, 100, -100);
		}
	}




	/// <summary>
	/// 后来千万不要将物品type 定义的int 1开始
	/// 根据传入的id 获取自己现在所拥有的物品数量
	/// </summary>
	/// <param name="currencyID">物品id</param>
	/// <returns>自己所拥有的数量</returns>
	public static int GetOneCurrencyTypeNum(int currencyID)
	{
		int num = 0;

		// IDs 1–8 map to gold, diamond, experience, the four ticket counts and friendship;
		// anything else logs an error and returns 0.
		switch (currencyID)
		{
			case 1:
				num = MyData.player.Gold;
				break;
			case 2:
				num = MyData.player.Diamond;
				break;
			case 3:
				num = MyData.player.Experience;
				break;
			case 4:
				num = MyData.dicMySingleData["ticket_common"];
				break;
			case 5:
				num = MyData.dicMySingleData["ticket_good"];
				break;
			case 6:
				num = MyData.dicMySingleData["ticket_great"];
				break;
			case 7:
				num = MyData.dicMySingleData["ticket_legendary"];
				break;
			case 8:
				num = MyData.player.Friendship;
				break;
			default:
				Debug.LogError(string.Format("MyTools.GetOneCurrencyTypeNum() Error(参数currencyID错误) currencyID = '{0}'", currencyID));
				break;
		}
		return num;
	}

	/// <summary>
	/// 返回 index
	/// </summary>
	/// <param name="weight"></param>
	/// <returns></returns>
	public static int GetRandomWeightIndex(List<int> weight)
	{
		// Weighted pick: number is uniform in 1..sum, and the loop adds weights until the running
		// total reaches it, then steps back to the item that crossed. Example: weights {2,3,5}
		// with number 4 give totals 2 then 5, so index 1 is returned. Each index wins with
		// probability weight/sum, and zero weights are never chosen.
		int index = 0;
		int weightSum = weight.Sum();
		int number = MyTools.GetNewNumber(weightSum) + 1;
		int tempnum = 0;
		// All-zero weights, or an empty list, give 1 here and 0 after the decrement below.
		if (weightSum == 0)
		{
			index = 1;
		}
		else
		{
			while (tempnum < number)
			{
				tempnum += weight[index++];
			}
		}

		index--;
		return index;
	}

	/// <summary>
	/// 返回 index
	/// </summary>
	/// <param name="weight"></param>
	/// <returns></returns>
	public static int GetRandomWeightIndex(int[] weight)
	{
		// Array version with the same steps and results as the List overload.
		int index = 0;
		int weightSum = weight.Sum();
		int number = MyTools.GetNewNumber(weightSum) + 1;
		int tempnum = 0;
		if (weightSum == 0)
		{
			index = 1;
		}
		else
		{
			while (tempnum < number)
			{
				tempnum += weight[index++];
			}
		}
		index--;
		return index;
	}

	/// <summary>
	/// Static delegate slot shared by every caller; it starts null.
	/// </summary>
	public static Action action = null;

	//切换场景处理
	public static void ChangScene()
	{
		// Only hides the main interface buttons through MainInterfaceNew.Instance.
		MainInterfaceNew.Instance.AllButtonHide();
	}
	//判断该点在几行 几列
	public static int JisuanWorld(int point)
	{
		// Converts a 1-based shop cell number into row and column using MyData.shopItemColumn
		// columns, then into a dicMap key that uses 24 cells per map row. Example: with 10
		// columns, point 13 is row 1, column 2, key 26.
		int row = (point - 1) / MyData.shopItemColumn;
		int column = (point - 1) % MyData.shopItemColumn;
		return row * 24 + column;
	}
	//给商店的格子进行赋值障碍物
	public static void WorldZhangaiMake(int _point)
	{
		int _positionIndex = JisuanWorld(_point);
		// The computed cell must already exist in MyData.dicMap, or the indexer throws.
		MyData.dicMap[_positionIndex].GridType = GridType.Obstacle;
	}
	//销毁商店的格子的障碍物
	public static void WorldZhangaiClean(int _point)
	{
		int _positionIndex = JisuanWorld(_point);
		MyData.dicMap[_positionIndex].GridType = GridType.Normal;
	}

	//让金币的值改变
	public static IEnumerator ChangBig(Text txt, int oldNum, int newNum)
	{
		// Step size is newNum/oldNum, at least 1, or newNum itself when starting from 0, so 100 to
		// 350 steps by 3.
		int speed = oldNum == 0 ? newNum : (newNum / oldNum >= 1 ? newNum / oldNum : 1);
		int change = speed;
		int value = oldNum;
		float time = 0;
		// Each step waits 0.02 s with the text tinted yellow, and txt.text is written only when
		// value reaches newNum, in white. The loop test reads the unchanged arguments, so when
		// oldNum is not below newNum the coroutine ends at once without touching the text.
		while (oldNum < newNum)
		{
			value += change;
			txt.color = Color.yellow;
			yield return new WaitForSeconds(0.02f);
			time += 0.002f;
			if (value >= newNum)
			{
				txt.color = Color.white;
				txt.text = newNum.ToString();
				break;
			}
		}
	}
	//让金币的值变小
	public static IEnumerator ChangSmall(Text txt, int oldNum, int newNum)
	{
		// Mirror for decreasing values: the step is oldNum/newNum (at least 1), or oldNum when the
		// target is 0, so dropping to zero takes a single 0.02 s step. The text is written once at
		// the end, in white.
		int speed = newNum == 0 ? oldNum : (oldNum / newNum >= 1 ? oldNum / newNum : 1);
		int change = speed;
		int value = oldNum;
		float time = 0;
		while (oldNum > newNum)
		{
			value -= change;
			time += 0.002f;
			yield return new WaitForSeconds(0.02f);
			if (value <= newNum)
			{
				value = newNum;
				txt.color = Color.white;
				txt.text = newNum.ToString();
				break;
			}
		}
	}


	//擦去两个货架的有路的标记
	public static void CleanShelfFlagOnly()
	{
		// Hides the no-path sign on every shelf (child 5 on material shelves, child 3 on creature
		// shelves) and marks each one reachable again. Any exception, such as tagged shelf roots
		// not being loaded yet, is caught and only printed, so the reset can stop partway.
		try
		{
			Transform materialShelfController = GameObject.FindWithTag("sellMaterialShelf").transform;
			Transform bioShelfController = GameObject.FindWithTag("sellBioShelf").transform;
			for (int i = 0; i < materialShelfController.childCount; i++)
			{
				materialShelfController.GetChild(i).GetChild(5).gameObject.SetActive(false);
				materialShelfController.GetChild (i).GetComponent<MySellMaterialScript> ().isHavePath = true;
			}
			for (int i = 0; i < bioShelfController.childCount; i++)
			{
				bioShelfController.GetChild(i).GetChild(3).gameObject.SetActive(false);
				bioShelfController.GetChild (i).GetComponent<MySellBioScript> ().isHavePath = true;
			}
		}
		catch (Exception e)
		{
			print("材料或货架有延迟");
		}

	}


	/// <summary>
	/// 擦去两个货架的有路的标记
	/// </summary>
	public static void CleanShelfFlag()
	{
		// Same sign reset, but without touching isHavePath and without the catch, so a missing
		// tagged object throws here.
		Transform materialShelfController = GameObject.FindWithTag("sellMaterialShelf").transform;
		Transform bioShelfController = GameObject.FindWithTag("sellBioShelf").transform;
		for (int i = 0; i < materialShelfController.childCount; i++)
		{
			materialShelfController.GetChild(i).GetChild(5).gameObject.SetActive(false);
		}
		for (int i = 0; i < bioShelfController.childCount; i++)
		{
			bioShelfController.GetChild(i).GetChild(3).gameObject.SetActive(false);
		}
	}



	/// <summary>
	/// 更新所有商店的有路标记
	/// </summary>
	public static void UpdateShelfController()
	{

		// Rebuilds the A* grid first, so the searches below see the current obstacles.
		AStarMgr.Instance.CreateGrid();
		List<Transform> keysMai = new List<Transform>();
		List<Transform> keysBio = new List<Transform>();
		Transform materialShelfController = GameObject.FindWithTag("sellMaterialShelf").transform;
		Transform bioShelfController = GameObject.FindWithTag("sellBioShelf").transform;
		//擦去两个货架的有路的标记
		CleanShelfFlagOnly();

		//先判断入口到点是否存在路径 如果不存在路径则 则该点上的橱柜全部应当为没有路的
		List<Transform> materialShelfNotHasPath = new List<Transform>();
		List<Transform> bioShelfNotHasPath = new List<Transform>();
		// First checks the route from the entrance cell (0, 2) to MyData.entyr_SuperMarket. If
		// that fails, every shelf is marked unreachable and signposted without any per-shelf
		// searches.
		Stack<string> path = MyAStar.AStarCount(0, 2, 0, MyData.entyr_SuperMarket);     //(0, 2)为门口点
		Dictionary<int, Stack<string>> tileDic = new Dictionary<int, Stack<string>>();
		if (path == null)
		{
			for (int i = 0; i < materialShelfController.childCount; i++)
			{
				materialShelfNotHasPath.Add(materialShelfController.GetChild(i));
				materialShelfController.GetChild(i).GetComponent<MySellMaterialScript>().isHavePath = false;
			}
			for (int i = 0; i < bioShelfController.childCount; i++)
			{
				bioShelfNotHasPath.Add(bioShelfController.GetChild(i));
				bioShelfController.GetChild(i).GetComponent<MySellBioScript>().isHavePath = false;
			}
			//显示没有路的橱柜
			UpdateShelfShowMaterial(materialShelfNotHasPath);
			UpdateShelfShowBio(bioShelfNotHasPath);
			return;
		}


		for (int i = 0; i < materialShelfController.childCount; i++)
		{
			// For material shelves, point is the shelf's 1-based cell, and values of 0 or below
			// are skipped.
			int point = materialShelfController.GetChild(i).GetComponent<MyMaterialShelfLinsten>().point;
			if (point <= 0)
				continue;
			// Shelves sharing a cell reuse the first shelf's result from tileDic, where a stored
			// null means the cell was unreachable.
			if (tileDic.ContainsKey(point))//对于多个橱柜在同一个点上不进行重复的路径规划
			{
				if (tileDic[point] == null)
					keysMai.Add(materialShelfController.GetChild(i));
			}
			else//然后判断该点是否只有一个点，若有另外一个点则判断另外一个点的路径是否通
			{
				Dictionary<string, int[]> pointDic = new Dictionary<string, int[]>();
				// A shelf counts as reachable when any in-bounds neighbour cell has a path; the
				// search stops at the first neighbour that does.
				GetPointList(point, pointDic);
				bool isHasPath = false;
				foreach (string index in pointDic.Keys)
				{
					int a = pointDic[index][0];
					int b = pointDic[index][1];
					path = MyAStar.AStarCount(a, b, 0, MyData.entyr_SuperMarket);
					if (path != null)//只要两个点中存在一个点可通        否则两个点都不可通
					{
						isHasPath = true;
						break;
					}
				}
				// The stored value is the last search result, which is null when every neighbour
				// failed.
				tileDic.Add(point, path);
				//说明了改点的上下左右都不通 则该延伸点没有营业
				if (!isHasPath)
				{
					keysMai.Add(materialShelfController.GetChild(i));
					materialShelfController.GetChild(i).GetComponent<MySellMaterialScript>().isHavePath = false;
				}
			}
		}
		for (int i = 0; i < bioShelfController.childCount; i++)
		{
			// Creature shelves get the same neighbour test but without the per-cell cache, and
			// only point 0 is skipped.
			int point = bioShelfController.GetChild(i).GetComponent<MyBioShelfLinsten>().point;
			if (point == 0)
				continue;
			Dictionary<string, int[]> pointDic = new Dictionary<string, int[]>();
			GetPointList(point, pointDic);
			bool isHasPath = false;
			foreach (string index in pointDic.Keys)
			{
				int a = pointDic[index][0];
				int b = pointDic[index][1];
				path = MyAStar.AStarCount(a, b, 0, MyData.entyr_SuperMarket);
				if (path != null)//只要两个点中存在一个点可通        否则两个点都不可通
				{
					isHasPath = true;
					break;
				}
			}
			//说明了改点的上下左右都不通 则该延伸点没有营业
			if (!isHasPath)
			{
				keysBio.Add(bioShelfController.GetChild(i));
				bioShelfController.GetChild(i).GetComponent<MySellBioScript>().isHavePath = false;
			}

		}

		//显示没有路的橱柜
		UpdateShelfShowMaterial(keysMai);
		UpdateShelfShowBio(keysBio);
	}

	/// <summary>
	/// 显示没有路的橱柜
	/// </summary>
	/// <param name="trans"></param>
	private static void UpdateShelfShowMaterial(List<Transform> trans)
	{
		for (int i = 0; i < trans.Count; i++)
		{
			trans[i].GetChild(5).gameObject.SetActive(true);  //方向牌
		}
	}

	/// <summary>
	/// 显示没有路的橱柜
	/// </summary>
	/// <param name="trans"></param>
	private static void UpdateShelfShowBio(List<Transform> trans)
	{
		for (int i = 0; i < trans.Count; i++)
		{
			trans[i].GetChild(3).gameObject.SetActive(true);  // 方向牌
		}
	}

	/// <summary>
	/// 获取相邻的前后左右的点
	/// </summary>
	/// <param name="point"></param>
	/// <param name="pointDic"></param>
	private static void GetPointList(int point, Dictionary<string, int[]> pointDic)
	{
		// A point of -1 adds no neighbours and leaves the dictionary empty.
		if (point == -1)
		{
			return;
		}
		// Same 1-based row and column split as JisuanWorld. Neighbours are stored as [row,
		// column], with up meaning row + 1, and those outside the shopItemRow by shopItemColumn
		// grid are removed. Example: with 10 columns, point 1 is row 0, column 0, so only up [1,0]
		// and right [0,1] remain.
		int row = (point - 1) / MyData.shopItemColumn;
		int column = (point - 1) % MyData.shopItemColumn;
		int[] up = { row + 1, column };
		int[] down = { row - 1, column };
		int[] left = { row, column - 1 };
		int[] right = { row, column + 1 };
		// pointDic must arrive empty, because Dictionary.Add throws on a repeated key.
		pointDic.Add("up", up);
		pointDic.Add("down", down);
		pointDic.Add("left", left);
		pointDic.Add("right", right);

		if (row == 0)
		{
			pointDic.Remove("down");
		}
		if (column == 0)
		{
			pointDic.Remove("left");
		}
		if (row == MyData.shopItemRow - 1)
		{
			pointDic.Remove("up");
		}
		if (column == MyData.shopItemColumn - 1)
		{
			pointDic.Remove("right");
		}

	}

	public static void PickThing(Transform parent, int harvestNumber, FlyType type, bool isOpenBoomEffect = true)
	{
		// Dispatches on FlyType; any other value does nothing.
		if (type == FlyType.gold)
		{
			PickGold(parent, harvestNumber, isOpenBoomEffect);
		}
		else if (type == FlyType.diamond)
		{
			PickDiamond(parent, harvestNumber, isOpenBoomEffect);
		}
		else if (type == FlyType.exp)
		{
			PickExp(parent, harvestNumber, isOpenBoomEffect);
		}
	}

	/// <summary>
	/// 收取金币
	/// </summary>
	/// <param name="parent"></param>
	/// <param name="harvestNumber"></param>
	/// <returns></returns>
	public static void PickGold(Transform parent, int harvestNumber, bool isOpenBoomEffect)
	{
		//收取金币的数量等于加速度 大于0就是10
		int tempAcceleration = 2;
		// flyNumber is shared static state that HarvestThingShowAndHide reads, so it has to be set
		// before that call.
		flyNumber = tempAcceleration + 1;

		Transform manyGoldParent = MyPoolManager.instance.GetGameObj("ManyGoldPrefab", parent).transform;

		for (int i = 0; i < flyNumber; i++)
		{
			// Each group is a new empty GameObject named by its 1-based index, holding five pooled
			// coin objects at its origin.
			GameObject go = new GameObject(i + 1 + string.Empty);
			go.transform.SetParent(manyGoldParent);
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = Vector3.one;
			for (int j = 0; j < 5; j++)
			{
				Transform manyGold = MyPoolManager.instance.GetGameObj("ManyGold", go.transform).transform;
				manyGold.localPosition = Vector3.zero;
			}
		}
		GameObject manyBoom = MyPoolManager.instance.GetGameObj("ManyBoomEffect", manyGoldParent);
		GameObject manyHarvestNum = MyPoolManager.instance.GetGameObj("ManyHarvestNumber", manyGoldParent);

		manyHarvestNum.transform.GetChild(0).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("GoldSprite");
		manyGoldParent.localScale = Vector3.one;
		manyGoldParent.localPosition = Vector3.zero;

		//加到最顶层
		manyGoldParent.transform.SetParent(GameObject.FindWithTag("highest").transform);

		// flyNumber exceeds the last group index, so every group is activated and each coin gets a
		// MyGoldBoom of type 0 centred on its start position.
		HarvestThingShowAndHide(manyGoldParent, flyNumber, 0);

		// Digits are pushed least significant first, so popping yields them most significant first
		// for ShowNumber. Example: 305 pushes 5, 0, 3 and displays 3, 0, 5. A harvest of 0 pushes
		// nothing, so no digit images are enabled.
		Stack<int> sta = new Stack<int>();
		int num = harvestNumber;
		int left = 0;
		while (num != 0)
		{
			left = num % 10;
			sta.Push(left);
			num /= 10;
		}
		ShowNumber(sta, manyHarvestNum.transform);
		if (isOpenBoomEffect)
		{
			// Only the gold version activates the burst object before playing it.
			manyBoom.SetActive(true);
			manyBoom.GetComponent<ParticleSystem>().Play();
		}

		// DestorySelfFlyGold with state 1 is attached to the whole effect; the diamond and
		// experience versions use 2 and 3.
		DestorySelfFlyGold destory = manyGoldParent.gameObject.AddComponent<DestorySelfFlyGold>();
		destory.state = 1;
	}

	/// <summary>
	/// 收取钻石
	/// </summary>
	/// <param name="parent"></param>
	/// <param name="harvestNumber"></param>
	/// <returns></returns>
	public static void PickDiamond(Transform parent, int harvestNumber, bool isOpenBoomEffect)
	{
		int tempAcceleration = 2;
		flyNumber = tempAcceleration + 1;
		Transform manyDiamondParent = MyPoolManager.instance.GetGameObj("ManyDiamondPrefab", parent).transform;


		for (int i = 0; i < flyNumber; i++)
		{
			GameObject go = new GameObject(i + 1 + string.Empty);
			go.transform.SetParent(manyDiamondParent);
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = Vector3.one;
			for (int j = 0; j < 5; j++)
			{
				Transform manyDiamond = MyPoolManager.instance.GetGameObj("ManyDiamond", go.transform).transform;
				manyDiamond.localPosition = Vector3.zero;
			}
		}
		GameObject manyBoom = MyPoolManager.instance.GetGameObj("ManyBoomEffect", manyDiamondParent);
		GameObject manyHarvestNum = MyPoolManager.instance.GetGameObj("ManyHarvestNumber", manyDiamondParent);

		manyHarvestNum.transform.GetChild(0).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("DiamondSprite");

		manyDiamondParent.localScale = Vector3.one;
		manyDiamondParent.localPosition = Vector3.zero;
		manyDiamondParent.transform.SetParent(GameObject.FindWithTag("highest").transform);
		// Passes tempAcceleration (2) as the index, which with three groups still covers indices
		// 0–2, so every group animates with type 1.
		HarvestThingShowAndHide(manyDiamondParent, tempAcceleration, 1);

		Stack<int> sta = new Stack<int>();
		int num = harvestNumber;
		int left = 0;
		while (num != 0)
		{
			left = num % 10;
			sta.Push(left);
			num /= 10;
		}
		ShowNumber(sta, manyHarvestNum.transform);
		if (isOpenBoomEffect)
		{
			manyBoom.GetComponent<ParticleSystem>().Play();
		}

		DestorySelfFlyGold destory = manyDiamondParent.gameObject.AddComponent<DestorySelfFlyGold>();
		destory.state = 2;
	}

	/// <summary>
	/// 收取exp
	/// </summary>
	/// <param name="parent"></param>
	/// <param name="harvestNumber"></param>
	/// <returns></returns>
	public static void PickExp(Transform parent, int harvestNumber, bool isOpenBoomEffect)
	{
		int tempAcceleration = 1;
		flyNumber = tempAcceleration + 1;
		Transform manyExpParent = MyPoolManager.instance.GetGameObj("ManyExpPrefab", parent).transform;

		for (int i = 0; i < flyNumber; i++)
		{
			GameObject go = new GameObject(i + 1 + string.Empty);
			go.transform.SetParent(manyExpParent);
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = Vector3.one;
			for (int j = 0; j < 5; j++)
			{
				Transform manyExp = MyPoolManager.instance.GetGameObj("ManyExp", go.transform).transform;
				manyExp.localPosition = Vector3.zero;
			}
		}
		GameObject manyBoom = MyPoolManager.instance.GetGameObj("ManyBoomEffect", manyExpParent);
		GameObject manyHarvestNum = MyPoolManager.instance.GetGameObj("ManyHarvestNumber", manyExpParent);

		manyHarvestNum.transform.GetChild(0).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("ExperienceSprite");

		manyExpParent.localScale = Vector3.one;
		manyExpParent.localPosition = Vector3.zero;
		manyExpParent.transform.SetParent(GameObject.FindWithTag("highest").transform);
		// Two groups, both animated with type 2.
		HarvestThingShowAndHide(manyExpParent, flyNumber, 2);

		Stack<int> sta = new Stack<int>();
		int num = harvestNumber;
		int left = 0;
		while (num != 0)
		{
			left = num % 10;
			sta.Push(left);
			num /= 10;
		}
		ShowNumber(sta, manyHarvestNum.transform);
		if (isOpenBoomEffect)
		{
			manyBoom.GetComponent<ParticleSystem>().Play();
		}

		DestorySelfFlyGold destory = manyExpParent.gameObject.AddComponent<DestorySelfFlyGold>();
		destory.state = 3;
	}

	private static void HarvestThingShowAndHide(Transform trans, int index, int type)
	{
		// Groups with an index up to and including index are shown, and a MyGoldBoom is added to
		// each of their five children, so every group needs at least five children.
		for (int i = 0; i < flyNumber; i++)
		{
			if (i <= index)
			{
				trans.GetChild(i).gameObject.SetActive(true);
				for (int j = 0; j < 5; j++)
				{
					Transform go = trans.GetChild(i).GetChild(j);
					MyGoldBoom gold = go.gameObject.AddComponent<MyGoldBoom>();
					gold.type = type;
					gold.center = gold.transform.localPosition;
				}
			}
		}
	}

	private static void ShowNumber(Stack<int> staA, Transform trans)
	{
		// The icon sits on child 0, set by the Pick methods, and digit images start at child 2,
		// one per digit, so the object needs enough children for the longest number shown.
		int i = 2;
		while (staA.Count > 0)
		{
			trans.GetChild(i).gameObject.SetActive(true);
			trans.GetChild(i++).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + staA.Pop());
		}
		trans.gameObject.SetActive(true);
	}

	private static IEnumerator HarvestGold()
	{
		yield return null;
	}

	//一栈扭蛋总收集  需要使用到扭蛋的名字
	public static bool IsCollectAll(string drawingName)
	{
		bool isCollectAll = true;
		// The creature ID is the second dot-separated field of the drawing name, so "a.12.head"
		// gives 12.
		int bioID = Convert.ToInt32(drawingName.Split('.')[1]);

		//这里不会进行分解扭蛋  所以不能用MyPat 系列
		string[] partsNames = MyDictionary.dicMyOriginalStyleBiologyWithID[bioID].OriginalBiologyPartsID.Split('|');

		//这里做一个判定 从字典里面查找是否有这个bp 如果没有，那说明 这个不是一个套牌
		for (int i = 0; i < partsNames.Length; i++)
		{
			// Every part picture name of that creature's original style must be in the
			// owned-drawing dictionary. The loop keeps going after a miss, which does not change
			// the result.
			if (!MyData.myHaveDrawingWithIageName.ContainsKey(partsNames[i]))
			{
				isCollectAll = false;
				//必须要搜集全部的卡 是整牌的话才不会走到这里 ，就不会收集图鉴
			}
		}

		// Only a complete set records the creature through AddBioID.
		if (isCollectAll)
		{
			//新增生物
			SqliteMethodImplementation.GetInstance().AddBioID(bioID);

		}

		return isCollectAll;
	}

	/// <summary>
	/// debug信息
	/// </summary>
	/// <param name="str"></param>
	public static void Log(string str)
	{
		//如果为这个则不显示debug信息
		if (GameSwitch.instance.isCloseDebug)
		{
			return;
		}
	}
	public static void Log(int str)
	{
		if (GameSwitch.instance.isCloseDebug)
		{
			return;
		}
	}
	public static void Log(bool str)
	{
		if (GameSwitch.instance.isCloseDebug)
		{
			return;
		}
	}

	public static void Log(float str)
	{
		if (GameSwitch.instance.isCloseDebug)
		{
			return;
		}
	}

	/// <summary>  
	/// 对字典按Key排序   
	/// </summary>  
	public static Dictionary<int, int> DictionarySort(Dictionary<int, int> dic, MyDictionarySort type)
	{
		// Returns a new dictionary built from the entries ordered by key or by value; the order
		// shows up because Dictionary enumerates in insertion order when nothing has been removed.
		// An empty input returns null rather than an empty dictionary.
		if (dic.Count > 0)
		{ //上下排序
			List<KeyValuePair<int, int>> myList = new List<KeyValuePair<int, int>>(dic);
			switch (type)
			{
				case MyDictionarySort.keyUp:
					dic = myList.OrderBy(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.keyDown:
					dic = myList.OrderByDescending(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.ValueUp:
					dic = myList.OrderBy(d => d.Value).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.ValueDown:
					dic = myList.OrderByDescending(d => d.Value).ToDictionary(p => p.Key, p => p.Value);
					break;
			}
			return dic;
		}
		return null;
	}

	/// <summary>  
	/// 对商店 1 的引用字典进行排序   
	/// </summary>  
	public static Dictionary<string, MyShopMateriShelf_1> DictionarySort(Dictionary<string, MyShopMateriShelf_1> dic, MyDictionarySort type)
	{
		if (dic.Count > 0)
		{ //上下排序
			List<KeyValuePair<string, MyShopMateriShelf_1>> myList = new List<KeyValuePair<string, MyShopMateriShelf_1>>(dic);
			switch (type)
			{
				case MyDictionarySort.keyUp:
					dic = myList.OrderBy(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.keyDown:
					dic = myList.OrderByDescending(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.ValueUp:
					// Value ordering here uses shelfUnLockLevel. OrderBy is stable, so entries
					// with equal levels keep their previous relative order.
					dic = myList.OrderBy(d => d.Value.shelfUnLockLevel).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.ValueDown:
					dic = myList.OrderByDescending(d => d.Value.shelfUnLockLevel).ToDictionary(p => p.Key, p => p.Value);
					break;
			}
			return dic;
		}
		return null;
	}
	/// <summary>  
	/// 对商店 2 的引用字典 按解锁等级进行排序   
	/// </summary>  
	public static Dictionary<string, MyShopMateriShelf_2> DictionarySort(Dictionary<string, MyShopMateriShelf_2> dic, MyDictionarySort type)
	{
		if (dic.Count > 0)
		{ //上下排序
			List<KeyValuePair<string, MyShopMateriShelf_2>> myList = new List<KeyValuePair<string, MyShopMateriShelf_2>>(dic);
			switch (type)
			{
				case MyDictionarySort.keyUp:
					dic = myList.OrderBy(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.keyDown:
					dic = myList.OrderByDescending(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.ValueUp:
					dic = myList.OrderBy(d => d.Value.shelfUnLockLevel).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.ValueDown:
					dic = myList.OrderByDescending(d => d.Value.shelfUnLockLevel).ToDictionary(p => p.Key, p => p.Value);
					break;
			}
			return dic;
		}
		return null;
	}
	/// <summary>  
	/// 对商店 3 的引用字典进行排序   
	/// </summary>  
	public static Dictionary<string, MyShopMateriShelf_3> DictionarySort(Dictionary<string, MyShopMateriShelf_3> dic, MyDictionarySort type)
	{
		if (dic.Count > 0)
		{ //上下排序
			List<KeyValuePair<string, MyShopMateriShelf_3>> myList = new List<KeyValuePair<string, MyShopMateriShelf_3>>(dic);
			switch (type)
			{
				case MyDictionarySort.keyUp:
					dic = myList.OrderBy(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.keyDown:
					dic = myList.OrderByDescending(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.ValueUp:
					dic = myList.OrderBy(d => d.Value.shelfUnLockLevel).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.ValueDown:
					dic = myList.OrderByDescending(d => d.Value.shelfUnLockLevel).ToDictionary(p => p.Key, p => p.Value);
					break;
			}
			return dic;
		}
		return null;
	}
	/// <summary>  
	/// 对商店 4 shop 的引用字典进行排序   
	/// </summary>  
	public static Dictionary<string, MyShopMateriShelf_4> DictionarySort(Dictionary<string, MyShopMateriShelf_4> dic, MyDictionarySort type)
	{
		if (dic.Count > 0)
		{ //上下排序
			List<KeyValuePair<string, MyShopMateriShelf_4>> myList = new List<KeyValuePair<string, MyShopMateriShelf_4>>(dic);
			switch (type)
			{
				case MyDictionarySort.keyUp:
					dic = myList.OrderBy(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.keyDown:
					dic = myList.OrderByDescending(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.ValueUp:
					dic = myList.OrderBy(d => d.Value.shelfUnLockLevel).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.ValueDown:
					dic = myList.OrderByDescending(d => d.Value.shelfUnLockLevel).ToDictionary(p => p.Key, p => p.Value);
					break;
			}
			return dic;
		}
		return null;
	}

	/// <summary>  
	/// 对商店 生物货架的字典进行排序   
	/// </summary>  
	public static Dictionary<int, MyShopBioShelf2018> DictionarySort(Dictionary<int, MyShopBioShelf2018> dic, MyDictionarySort type)
	{
		if (dic.Count > 0)
		{ //上下排序
			List<KeyValuePair<int, MyShopBioShelf2018>> myList = new List<KeyValuePair<int, MyShopBioShelf2018>>(dic);
			switch (type)
			{
				case MyDictionarySort.keyUp:
					dic = myList.OrderBy(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.keyDown:
					dic = myList.OrderByDescending(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.ValueUp:
					dic = myList.OrderBy(d => d.Value.shelfUnLockLevel).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.ValueDown:
					dic = myList.OrderByDescending(d => d.Value.shelfUnLockLevel).ToDictionary(p => p.Key, p => p.Value);
					break;
			}
			return dic;
		}
		return null;
	}


	public static Dictionary<string, MyShopDecorate_Ornament> DictionarySort(Dictionary<string, MyShopDecorate_Ornament> dic, MyDictionarySort type)
	{
		if (dic.Count > 0)
		{ //上下排序
			List<KeyValuePair<string, MyShopDecorate_Ornament>> myList = new List<KeyValuePair<string, MyShopDecorate_Ornament>>(dic);
			switch (type)
			{
				case MyDictionarySort.keyUp:
					dic = myList.OrderBy(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.keyDown:
					dic = myList.OrderByDescending(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.ValueUp:
					// Decoration dictionaries sort their values by decorateUnLockLevel, with the
					// same stable ordering and the same null result for empty input.
					dic = myList.OrderBy(d => d.Value.decorateUnLockLevel).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.ValueDown:
					dic = myList.OrderByDescending(d => d.Value.decorateUnLockLevel).ToDictionary(p => p.Key, p => p.Value);
					break;
			}
			return dic;
		}
		return null;
	}

	public static Dictionary<string, MyShopDecorate_WallDecoration> DictionarySort(Dictionary<string, MyShopDecorate_WallDecoration> dic, MyDictionarySort type)
	{
		if (dic.Count > 0)
		{ //上下排序
			List<KeyValuePair<string, MyShopDecorate_WallDecoration>> myList = new List<KeyValuePair<string, MyShopDecorate_WallDecoration>>(dic);
			switch (type)
			{
				case MyDictionarySort.keyUp:
					dic = myList.OrderBy(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.keyDown:
					dic = myList.OrderByDescending(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.ValueUp:
					dic = myList.OrderBy(d => d.Value.decorateUnLockLevel).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.ValueDown:
					dic = myList.OrderByDescending(d => d.Value.decorateUnLockLevel).ToDictionary(p => p.Key, p => p.Value);
					break;
			}
			return dic;
		}
		return null;
	}

	public static Dictionary<string, MyShopDecorate_WallPaper> DictionarySort(Dictionary<string, MyShopDecorate_WallPaper> dic, MyDictionarySort type)
	{
		if (dic.Count > 0)
		{ //上下排序
			List<KeyValuePair<string, MyShopDecorate_WallPaper>> myList = new List<KeyValuePair<string, MyShopDecorate_WallPaper>>(dic);
			switch (type)
			{
				case MyDictionarySort.keyUp:
					dic = myList.OrderBy(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.keyDown:
					dic = myList.OrderByDescending(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.ValueUp:
					dic = myList.OrderBy(d => d.Value.decorateUnLockLevel).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.ValueDown:
					dic = myList.OrderByDescending(d => d.Value.decorateUnLockLevel).ToDictionary(p => p.Key, p => p.Value);
					break;
			}
			return dic;
		}
		return null;
	}

	public static Dictionary<string, MyShopDecorate_Floor> DictionarySort(Dictionary<string, MyShopDecorate_Floor> dic, MyDictionarySort type)
	{
		if (dic.Count > 0)
		{ //上下排序
			List<KeyValuePair<string, MyShopDecorate_Floor>> myList = new List<KeyValuePair<string, MyShopDecorate_Floor>>(dic);
			switch (type)
			{
				case MyDictionarySort.keyUp:
					dic = myList.OrderBy(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.keyDown:
					dic = myList.OrderByDescending(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.ValueUp:
					dic = myList.OrderBy(d => d.Value.decorateUnLockLevel).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.ValueDown:
					dic = myList.OrderByDescending(d => d.Value.decorateUnLockLevel).ToDictionary(p => p.Key, p => p.Value);
					break;
			}
			return dic;
		}
		return null;
	}

	#region 点击有序排序  饰品
	/// <summary>  
	/// 对点击饰品橱窗生成的饰品字典进行排序   
	/// </summary>  
	public static Dictionary<int, MyOrnamentLinsten> DictionarySort(Dictionary<int, MyOrnamentLinsten> dic, MyDictionarySort type)
	{
		if (dic.Count > 0)
		{ //上下排序
			List<KeyValuePair<int, MyOrnamentLinsten>> myList = new List<KeyValuePair<int, MyOrnamentLinsten>>(dic);
			// Only key ordering is handled here; ValueUp or ValueDown fall through the switch and
			// return the dictionary unchanged.
			switch (type)
			{
				case MyDictionarySort.keyUp:
					dic = myList.OrderBy(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.keyDown:
					dic = myList.OrderByDescending(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
			}
			return dic;
		}
		return null;
	}
	#endregion
	#region 材料排序
	/// <summary>  
	/// 对商店 材料货架的字典进行排序   
	/// </summary>  
	public static Dictionary<int, MyMaterialShelfLinsten> DictionarySort(Dictionary<int, MyMaterialShelfLinsten> dic, MyDictionarySort type)
	{
		if (dic.Count > 0)
		{ //上下排序
			List<KeyValuePair<int, MyMaterialShelfLinsten>> myList = new List<KeyValuePair<int, MyMaterialShelfLinsten>>(dic);
			switch (type)
			{
				case MyDictionarySort.keyUp:
					dic = myList.OrderBy(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.keyDown:
					dic = myList.OrderByDescending(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
			}
			return dic;
		}
		return null;
	}
	#endregion

	#region 生物


	/// <summary>  
	/// 对商店 生物货架的字典进行排序   
	/// </summary>  
	public static Dictionary<int, MyBioShelfLinsten> DictionarySort(Dictionary<int, MyBioShelfLinsten> dic, MyDictionarySort type)
	{
		if (dic.Count > 0)
		{ //上下排序
			List<KeyValuePair<int, MyBioShelfLinsten>> myList = new List<KeyValuePair<int, MyBioShelfLinsten>>(dic);
			switch (type)
			{
				case MyDictionarySort.keyUp:
					dic = myList.OrderBy(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
				case MyDictionarySort.keyDown:
					dic = myList.OrderByDescending(d => d.Key).ToDictionary(p => p.Key, p => p.Value);
					break;
			}
			return dic;
		}
		return null;
	}
	#endregion
	//================================	结账事件新机器人=====点

	public static void ChangRobatPoint()
	{
		// Saves the transform of MySceneX.instance and its current parent for ResertRobatPoint.
		robat = MySceneX.instance.transform;
		robatParent = robat.parent;
		GameObject ms = MyCheckstand.instance.transform.GetComponent<MyOrnamentLinsten>().obj_Bellow;

		// Parenting under the anchor child and zeroing localPosition moves the object onto that
		// anchor. Re-parenting to the checkstand afterwards keeps that world position, since
		// SetParent keeps world position by default.
		robat.SetParent(ms.transform.GetChild(0).GetChild(3));
		robat.localPosition = Vector3.zero;
		robat.SetParent(MyCheckstand.instance.transform);
		float tempXscale = MyCheckstand.instance.transform.localScale.x;
		// The first child's x scale copies the checkstand's x scale, so a mirrored checkstand
		// (negative x) flips the figure as well.
		robat.GetChild(0).localScale = new Vector3(tempXscale, 1, 1);
	}

	public static void ResertRobatPoint()
	{
		// Assigning parent keeps the world position, so the object stays where ChangRobatPoint put
		// it. robat is null until ChangRobatPoint has run, so calling this first throws.
		robat.parent = robatParent;
	}

	#region 任务
	public static void SaveDataBase_SystemTask(int eventType, int changeNumber, int eventID = -1)
	{
		// Forwards to the system task manager when it exists; otherwise it only logs an error and
		// the update is dropped.
		if (SystemTaskManager.instance != null)
		{
			SystemTaskManager.instance.UpdateOneSystemTask_ChangeNum(eventType, changeNumber, eventID);
		}
		else
		{
			Debug.LogError("SaveDataBase_SystemTask() , SystemTaskManager.instance == null , eventType = " + eventType);
		}
	}
	public static void SaveDataBase_TargetTask(int eventType, int changeNumber, int eventID = -1)
	{
		if (TargetTaskManager.instance != null)
		{
			TargetTaskManager.instance.UpdateOneTargetTask_ChangeNum(eventType, changeNumber, eventID);
		}
		else
		{
			Debug.LogError("SaveDataBase_TargetTask() , TargetTaskManager.instance == null , eventType = " + eventType);
		}
	}
	public static void SaveDataBase_SLTask(int sl_TaskTargetType, int sl_TaskTargetEvent, int changeNum)
	{
		// Same forwarding pattern for SL_TaskManager; here the target type and event come before
		// the change amount.
		if (SL_TaskManager.Instance != null)
		{
			SL_TaskManager.Instance.UpdateSL_TaskTargetDB(sl_TaskTargetType, sl_TaskTargetEvent, changeNum);
		}
		else
		{
			Debug.LogError("SaveDataBase_SLTask() , SL_TaskManager.Instance == null , sl_TaskTargetType = " + sl_TaskTargetType);
		}
	}
	#endregion
	#region 成就
	/// <param name="typeID"></param>
	/// <param name="changeNumber"></param>
	/// <param name="eventID"></param>
	/// <param name="dataType">0为进度数据 1为是否完成的数据</param>
	public static void SaveDataBase_Achievement(string typeID, int changeNumber, int eventID = 0, int dataType = 0)
	{
		// With no AchievementManager the update is dropped without a log. dataType 0 calls
		// UpdateOneAch_ChangeNum and any other value calls UpdateOneAch_NewNum; both receive
		// eventID before changeNumber, the reverse of this method's parameter order.
		if (AchievementManager.Instance != null)
		{
			if (dataType == 0)
			{
				AchievementManager.Instance.UpdateOneAch_ChangeNum(typeID, eventID, changeNumber);
			}
			else
			{
				AchievementManager.Instance.UpdateOneAch_NewNum(typeID, eventID, changeNumber);
			}
		}
	}
	#endregion

	/// <summary>
	/// 拼接字符串
	/// </summary>
	/// <param name="shelfID"></param>
	/// <returns></returns>
	public static string MaterialShelfIDChangeIntToString(int shelfID)
	{
		// Splits an int into its thousands and remainder joined by '_', so 2015 becomes "2_15",
		// and MaterialShelfIDChangeStringToInt reverses it. The remainder is not padded, so "2_15"
		// and "2_015" both map back to 2015.
		return shelfID / 1000 + "_" + shelfID % 1000;
	}
	/// <summary>
	/// 还原到int型
	/// </summary>
	/// <param name="shelfID"></param>
	/// <returns></returns>
	public static int MaterialShelfIDChangeStringToInt(string shelfID)
	{
		string[] str = shelfID.Split('_');
		// Both parts must be integers; a string without '_' throws on str[1].
		return Convert.ToInt32(str[0]) * 1000 + Convert.ToInt32(str[1]);
	}

	/// <summary>
	/// 获取某一个原材料货架材料数量
	/// </summary>
	/// <param name="shelfID"></param>
	/// <returns></returns>
	public static int GetOneMaterialShelfNumber(string shelfID)
	{
		string[] str = shelfID.Split('_');
		int num = 0;
		// The prefix before '_' picks the warehouse table (1 animal, 2 plant, 3 toy, 4 machine),
		// and any other prefix adds nothing from a warehouse. The count from GetNum_MaterialID is
		// added in every case.
		switch (str[0])
		{
			case "1":
				num = SqliteMethodImplementation.GetInstance().GetWareHouse_AnimalShelfNum(shelfID);
				break;
			case "2":
				num = SqliteMethodImplementation.GetInstance().GetWareHouse_PlantShelfNum(shelfID);
				break;
			case "3":
				num = SqliteMethodImplementation.GetInstance().GetWareHouse_ToyShelfNum(shelfID);
				break;
			case "4":
				num = SqliteMethodImplementation.GetInstance().GetWareHouse_MachineShelfNum(shelfID);
				break;
			default:
				break;
		}

		int otherNum = SqliteMethodImplementation.GetInstance().GetNum_MaterialID(shelfID);
		return num + otherNum;
	}

	/// <summary>
	/// 获取某一个生物货架生物的数量
	/// </summary>
	/// <param name="shelfID"></param>
	/// <returns></returns>
	public static int GetOneBiologyShelfNumber(int shelfID)
	{
		// Warehouse count for the shelf plus the count from GetNum_BiologyShelfID; the warehouse
		// query takes the ID as text, the other takes the int.
		int num = SqliteMethodImplementation.GetInstance().GetWareHouse_PetShelfNum(shelfID.ToString());
		int otherNum = SqliteMethodImplementation.GetInstance().GetNum_BiologyShelfID(shelfID);
		return num + otherNum;
	}

	/// <summary>
	/// 保存 GaManager 类型记录   会一直保存到数据库
	/// </summary>
	/// <param name="typeID"></param>
	/// <param name="changeNum"></param>
	/// <returns></returns>
	public static int SaveMyGaEventType_One(GaEventType typeID, int changeNum)
	{
		// Reads the stored count for typeID, adds changeNum, writes the total back and returns it;
		// a negative changeNum lowers the stored count.
		int one = SqliteMethodImplementation.GetInstance().GetMyGaEventType_One(typeID);
		one += changeNum;

		SqliteMethodImplementation.GetInstance().UpdateMyGaEventType_One(typeID, one);
		return one;
	}


	///<summary>
	///判断物体的坐标 是否在 摄像机范围内
	///screenOffset_LeftDown ==> 左下角偏移量
	///screenOffset_RightUp ==> 右上角偏移量
	/// </summary>
	public static bool JudgeTransInTheScreen(Transform trans, Vector3 screenOffset_LeftDown, Vector3 screenOffset_RightUp)
	{
		// Rectangle-overlap test in world space against the bounds cached in
		// MyCameraCollerNew.Instance. The object's box, from its position plus the two offsets,
		// overlaps the screen when its left-bottom corner is below and left of the screen's
		// right-top and its right-top corner is above and right of the screen's left-bottom.
		// Touching edges count as outside, because every comparison is strict.
		Vector3 _leftDown = trans.position + screenOffset_LeftDown;
		Vector3 _rightUp = trans.position + screenOffset_RightUp;


		//如果对象的左下角最小的坐标都比 屏幕右上角最大的值小的话 则 代表对象的坐标在屏幕内
		//反则代表不在屏幕内
		if (_leftDown.x < MyCameraCollerNew.Instance.screen_RightUp.x && _leftDown.y < MyCameraCollerNew.Instance.screen_RightUp.y && _rightUp.x > MyCameraCollerNew.Instance.screen_LeftDown.x && _rightUp.y > MyCameraCollerNew.Instance.screen_LeftDown.y)
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	///<summary>
	///判断物体的坐标 是否在 摄像机范围内  原始版本
	///screenOffset_LeftDown ==> 左下角偏移量
	///screenOffset_RightUp ==> 右上角偏移量
	/// </summary>
	public static bool JudgeTransInTheScreen_2(Transform trans, Vector3 screenOffset_LeftDown, Vector3 screenOffset_RightUp)
	{
		// Same overlap test in pixels: both corners go through Camera.main.WorldToScreenPoint and
		// are compared with 0 and with Screen.width and Screen.height.
		Vector3 _leftDown = Camera.main.WorldToScreenPoint(trans.position + screenOffset_LeftDown);
		Vector3 _rightUp = Camera.main.WorldToScreenPoint(trans.position + screenOffset_RightUp);


		if (_leftDown.x < Screen.width && _leftDown.y < Screen.height && _rightUp.x > 0 && _rightUp.y > 0)
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// 获取一个美化工具提示的默认材质
	/// </summary>
	public static Material GetDefaultMaterial()
	{
		// Resources.Load returns null when there is no Material at that path.
		Material mat = Resources.Load<Material>("Materials/default_material");
		return mat;
	}

	/// <summary>
	/// 序列化对象
	/// </summary>
	/// <param name="obj"></param>
	/// <returns></returns>
	public static byte[] Object2Bytes(object obj)
	{
		if (obj == null)
		{
			return null;
		}
		System.IO.MemoryStream memStream = new System.IO.MemoryStream();
		System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
		//	BinaryFormatter 的方法 Serialize 既可以将对象本身序列化, 又可以将该对象所引用的整个对象图一起进行序列化。
		formatter.Serialize(memStream, obj);

		// GetBuffer returns the stream's whole internal buffer, which can be longer than the bytes
		// written, so the array may end in zero padding. DeserializeObject reads only what the
		// formatter needs from the front.
		byte[] bytes = memStream.GetBuffer();
		return bytes;
	}

	/// <summary>
	/// 反序列化对象
	/// </summary>
	/// <param name="bytes"></param>
	/// <returns></returns>
	public static object DeserializeObject(byte[] bytes)
	{
		object obj = null;
		if (bytes == null)
		{
			return obj;
		}
		System.IO.MemoryStream memStream = new System.IO.MemoryStream(bytes);
		memStream.Position = 0;
		System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
		// Throws when the bytes do not start with a valid BinaryFormatter payload, or when the
		// serialized type cannot be loaded.
		obj = formatter.Deserialize(memStream);
		memStream.Close();
		return obj;
	}

	//重启APP
	public static void Reboot()
	{
		// Android only: reaches the current Unity activity through AndroidJavaClass and calls its
		// doRestart method with 100.
		AndroidJavaClass AJC = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject AJO = AJC.GetStatic<AndroidJavaObject>("currentActivity"); //反射java类   
		AJO.Call("doRestart", 100);
	}
}
