/// <summary>
/// 付与された効果がユニットのパラメタに与える影響の合計
/// </summary>
public class MGSkillAffectedParam
{
	/// <summary>
	/// IsSet tells an untouched value apart from one that was added or set to 0.
	/// </summary>
	public class Param
	{
		public int Value { get; private set; }
		public bool IsSet { get; private set; }

		public void add(int value)
		{
			Value += value;
			IsSet = true;
		}

		/// <summary>
		/// set replaces any earlier sum, and later add calls build on top of it.
		/// </summary>
		public void set(int value)
		{
			Value = value;
			IsSet = true;
		}
	}

	public Param HPPlus { get; } = new Param();
	public Param AtkPlus { get; } = new Param();
	public Param SpdPlus { get; } = new Param();
	public Param ChangeAtkCount { get; } = new Param();
	public API_common.skillTargetInfo CHANGE_TARGET_FILTER { get; set; }
	public MGDef.MOVE_TYPE CHANGE_MOVE_TYPE { get; set; }
}
