namespace MasterDataTable
{
	/// <summary>BattleFieldEffectCategory</summary>
	public enum BattleFieldEffectCategory : int {
		/// <summary>ボス戦</summary>
		boss = 1,
		/// <summary>PvP戦</summary>
		pvp = 2,
	}
}
