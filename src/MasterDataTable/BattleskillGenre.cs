namespace MasterDataTable
{
	/// <summary>BattleskillGenre</summary>
	public enum BattleskillGenre : int {
		/// <summary>攻撃</summary>
		attack = 1,
		/// <summary>回復</summary>
		heal = 2,
		/// <summary>バフ</summary>
		buff = 3,
		/// <summary>デバフ</summary>
		debuff = 4,
		/// <summary>状態異常</summary>
		ailment = 5,
		/// <summary>防衛</summary>
		defense = 6,
	}
}
