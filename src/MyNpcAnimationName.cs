/*
 * Constant NPC animation state names. Each value is identical to its field name, covering walk,
 * stand and idle plus the numbered variants two to four.
 */
using UnityEngine; 

public class MyNpcAnimationName {

	//行走
	public const string walk="walk";

	//站立
	public const string stand="stand";

	//待机
	public const string idle="idle";

	public const string idle2="idle2";

	public const string idle3="idle3";

	public const string idle4="idle4";

	public const string stand2="stand2";

	public const string stand3="stand3";

	public const string stand4="stand4";

	public const string walk2="walk2";

	public const string walk3="walk3";

	public const string walk4="walk4";
}
