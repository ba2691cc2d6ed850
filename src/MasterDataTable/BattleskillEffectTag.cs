namespace MasterDataTable
{
	/// <summary>BattleskillEffectTag</summary>
	public enum BattleskillEffectTag : int {
		/// <summary>該当なし</summary>
		none = 1,
		/// <summary>バフ・デバフ効果</summary>
		buff_debuff = 2,
		/// <summary>固定値変化</summary>
		fix_value = 3,
		/// <summary>割合変化</summary>
		ratio_value = 4,
		/// <summary>ユニット増減</summary>
		unit_incr = 5,
		/// <summary>バトル状況増減</summary>
		battle_incr = 6,
		/// <summary>即時発動</summary>
		immediately = 7,
	}
}
