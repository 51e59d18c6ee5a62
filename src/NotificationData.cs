/*
 * Holds what one notification shows: a type code, title, subtitle, description and two sprites.
 * The constructor copies each argument without checks, so any of them may be null.
 */
using UnityEngine;

public class NotificationData {
	/// <summary>
	/// The codes run 0 to 8 with no gaps, but type is a plain int, so out-of-range values are
	/// accepted.
	/// </summary>
	public const int TYPE_ERROR = 0;
	public const int TYPE_DEFAULT = 1;
	public const int TYPE_REWARD = 2;
	public const int TYPE_PERK = 3;
	public const int TYPE_NEW_UNIT_UNLOCKED = 4;
	public const int TYPE_NEW_STUFF_UNLOCKED = 5;
	public const int TYPE_NEW_TECH_UNLOCKED = 6;
	public const int TYPE_NEW_TROPHY_UNLOCKED = 7;
	public const int TYPE_HELP = 8;

	public int type;
	public string title;
	public Sprite icon;
	public Sprite portrait;
	public string subtitle;
	public string description;

	public NotificationData(int type,string title,Sprite icon,Sprite portrait,string subtitle,string description) {
		this.type = type;
		this.title = title;
		this.icon = icon;
		this.portrait = portrait;
		this.subtitle = subtitle;
		this.description = description;
	}
}
