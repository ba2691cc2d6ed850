namespace MasterDataTable
{
	/// <summary>BattleInOutSide</summary>
	public enum BattleInOutSide : int {
		/// <summary>イン範囲</summary>
		inside = 1,
		/// <summary>アウト範囲</summary>
		outside = 2,
	}
}
