namespace MasterDataTable
{
	/// <summary>BattleLandformEffectPhase</summary>
	public enum BattleLandformEffectPhase : int {
		/// <summary>ターン開始時</summary>
		turn_start = 1,
		/// <summary>フェイズ開始時</summary>
		phase_start = 2,
		/// <summary>移動</summary>
		move = 3,
		/// <summary>戦闘</summary>
		duel = 4,
	}
}
