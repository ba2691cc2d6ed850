namespace MasterDataTable
{
	/// <summary>BattleskillInvokeGameModeEnum</summary>
	public enum BattleskillInvokeGameModeEnum : int {
		/// <summary>クエスト</summary>
		quest = 1,
		/// <summary>コロシアム</summary>
		colosseum = 2,
	}
}
