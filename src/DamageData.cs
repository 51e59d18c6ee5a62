/// <summary>
/// Element kinds of a hit; the values equal DragonData.ELEMENT_TYPE_*.
/// </summary>
public class DamageData {
	public enum Element {
		Fire = 0,
		Air = 1,
		Water = 2,
		Earth = 3
	}
}
