namespace MasterDataTable
{
	/// <summary>BattleskillEffectLogicEnum</summary>
	public enum BattleskillEffectLogicEnum : int {
		/// <summary>固定値回復</summary>
		fix_heal = 1000001,
		/// <summary>割合回復</summary>
		ratio_heal = 1000002,
		/// <summary>MAG依存回復</summary>
		power_heal = 1000003,
		/// <summary>固定値変化：HP</summary>
		fix_hp = 1000004,
		/// <summary>固定値変化：STR</summary>
		fix_strength = 1000005,
		/// <summary>固定値変化：VIT</summary>
		fix_vitality = 1000006,
		/// <summary>固定値変化：INT</summary>
		fix_intelligence = 1000007,
		/// <summary>固定値変化：MND</summary>
		fix_mind = 1000008,
		/// <summary>固定値変化：AGI</summary>
		fix_agility = 1000009,
		/// <summary>固定値変化：DEX</summary>
		fix_dexterity = 1000010,
		/// <summary>固定値変化：LUK</summary>
		fix_luck = 1000011,
		/// <summary>固定値変化：MOV</summary>
		fix_move = 1000012,
		/// <summary>固定値変化：物攻</summary>
		fix_physical_attack = 1000013,
		/// <summary>固定値変化：魔攻</summary>
		fix_magic_attack = 1000014,
		/// <summary>固定値変化：物防</summary>
		fix_physical_defense = 1000015,
		/// <summary>固定値変化：魔防</summary>
		fix_magic_defense = 1000016,
		/// <summary>固定値変化：命中</summary>
		fix_hit = 1000017,
		/// <summary>固定値変化：回避</summary>
		fix_evasion = 1000018,
		/// <summary>固定値変化：必殺</summary>
		fix_critical = 1000019,
		/// <summary>割合変化：HP</summary>
		ratio_hp = 1000020,
		/// <summary>割合変化：STR</summary>
		ratio_strength = 1000021,
		/// <summary>割合変化：VIT</summary>
		ratio_vitality = 1000022,
		/// <summary>割合変化：INT</summary>
		ratio_intelligence = 1000023,
		/// <summary>割合変化：MND</summary>
		ratio_mind = 1000024,
		/// <summary>割合変化：AGI</summary>
		ratio_agility = 1000025,
		/// <summary>割合変化：DEX</summary>
		ratio_dexterity = 1000026,
		/// <summary>割合変化：LUK</summary>
		ratio_luck = 1000027,
		/// <summary>割合変化：MOV</summary>
		ratio_move = 1000028,
		/// <summary>割合変化：物攻</summary>
		ratio_physical_attack = 1000029,
		/// <summary>割合変化：魔攻</summary>
		ratio_magic_attack = 1000030,
		/// <summary>割合変化：物防</summary>
		ratio_physical_defense = 1000031,
		/// <summary>割合変化：魔防</summary>
		ratio_magic_defense = 1000032,
		/// <summary>割合変化：命中</summary>
		ratio_hit = 1000033,
		/// <summary>割合変化：回避</summary>
		ratio_evasion = 1000034,
		/// <summary>割合変化：必殺</summary>
		ratio_critical = 1000035,
		/// <summary>クリティカルガード</summary>
		critical_guard = 1000037,
		/// <summary>奇襲</summary>
		ambush = 1000038,
		/// <summary>自己回復</summary>
		self_recovery = 1000039,
		/// <summary>殲滅</summary>
		_1000040 = 1000040,
		/// <summary>多段攻撃</summary>
		multiple_attack = 1000041,
		/// <summary>流星</summary>
		ryusei = 1000042,
		/// <summary>月光</summary>
		gekko = 1000043,
		/// <summary>太陽</summary>
		taiyo = 1000044,
		/// <summary>清浄なる守護</summary>
		shield = 1000045,
		/// <summary>ダメージ</summary>
		damage = 1000046,
		/// <summary>ドレイン</summary>
		drain = 1000047,
		/// <summary>敵ドロップ</summary>
		_1000048 = 1000048,
		/// <summary>自ドロップ</summary>
		_1000049 = 1000049,
		/// <summary>ゴールド</summary>
		_1000050 = 1000050,
		/// <summary>ゴールド増加</summary>
		ratio_money = 1000051,
		/// <summary>ドロップ？</summary>
		_1000052 = 1000052,
		/// <summary>経験値</summary>
		_1000053 = 1000053,
		/// <summary>逃亡</summary>
		_1000054 = 1000054,
		/// <summary>補助スキルドロップ</summary>
		_1000055 = 1000055,
		/// <summary>範囲回復</summary>
		range_recovery = 1000056,
		/// <summary>範囲補正値変化</summary>
		fix_range = 1000057,
		/// <summary>マジカル</summary>
		magic_physical_attack = 1000058,
		/// <summary>ラピッドシュート</summary>
		agility_physical_attack = 1000059,
		/// <summary>ダブルチャージ</summary>
		dexterity_physical_attack = 1000060,
		/// <summary>エアイマジナリーアーチェリー</summary>
		luck_physical_attack = 1000061,
		/// <summary>フレアロード</summary>
		strength_magic_attack = 1000062,
		/// <summary>フリージングロード</summary>
		agility_magic_attack = 1000063,
		/// <summary>サンダーロード</summary>
		dexterity_magic_attack = 1000064,
		/// <summary>ザンゲキチャージ</summary>
		luck_magic_attack = 1000065,
		/// <summary>マジカル彗星</summary>
		magic_suisei = 1000066,
		/// <summary>迎撃</summary>
		out_of_range_defense = 1000067,
		/// <summary>装備スキル固定値変化：HP</summary>
		equip_hp = 1000068,
		/// <summary>装備スキル固定値変化：STR</summary>
		equip_strength = 1000069,
		/// <summary>装備スキル固定値変化：VIT</summary>
		equip_vitality = 1000070,
		/// <summary>装備スキル固定値変化：INT</summary>
		equip_intelligence = 1000071,
		/// <summary>装備スキル固定値変化：MND</summary>
		equip_mind = 1000072,
		/// <summary>装備スキル固定値変化：AGI</summary>
		equip_agility = 1000073,
		/// <summary>装備スキル固定値変化：DEX</summary>
		equip_dexterity = 1000074,
		/// <summary>装備スキル固定値変化：LUK</summary>
		equip_luck = 1000075,
		/// <summary>装備スキル固定値変化：物攻</summary>
		equip_physical_attack = 1000076,
		/// <summary>装備スキル固定値変化：魔攻</summary>
		equip_magic_attack = 1000077,
		/// <summary>装備スキル固定値変化：物防</summary>
		equip_physical_defense = 1000078,
		/// <summary>装備スキル固定値変化：魔防</summary>
		equip_magic_defense = 1000079,
		/// <summary>装備スキル固定値変化：命中</summary>
		equip_hit = 1000080,
		/// <summary>装備スキル固定値変化：回避</summary>
		equip_evasion = 1000081,
		/// <summary>装備スキル固定値変化：必殺</summary>
		equip_critical = 1000082,
		/// <summary>即死</summary>
		instant_death = 1000083,
		/// <summary>彗星</summary>
		suisei = 1000084,
		/// <summary>リベンジ</summary>
		revenge = 1000085,
		/// <summary>固定値変化:与えるダメージ</summary>
		fix_damage = 1000086,
		/// <summary>割合変化:与えるダメージ</summary>
		ratio_damage = 1000087,
		/// <summary>効果属性取得</summary>
		invest_element = 1000088,
		/// <summary>属性効果</summary>
		effect_element = 1000089,
		/// <summary>スキルエフェクト取得</summary>
		invest_skilleffect = 1000090,
		/// <summary>固定値変化:毒</summary>
		fix_poison = 1000091,
		/// <summary>割合変化:毒</summary>
		ratio_poison = 1000092,
		/// <summary>状態異常解除</summary>
		remove_skilleffect = 1000093,
		/// <summary>固定値変化：範囲効果範囲STR</summary>
		range_fix_strength = 1000094,
		/// <summary>固定値変化：範囲効果範囲VIT</summary>
		range_fix_vitality = 1000095,
		/// <summary>固定値変化：範囲効果範囲INT</summary>
		range_fix_intelligence = 1000096,
		/// <summary>固定値変化：範囲効果範囲MND</summary>
		range_fix_mind = 1000097,
		/// <summary>固定値変化：範囲効果範囲AGI</summary>
		range_fix_agility = 1000098,
		/// <summary>固定値変化：範囲効果範囲DEX</summary>
		range_fix_dexterity = 1000099,
		/// <summary>固定値変化：範囲効果範囲LUK</summary>
		range_fix_luck = 1000100,
		/// <summary>固定値変化：範囲効果範囲MOV</summary>
		range_fix_move = 1000101,
		/// <summary>固定値変化：範囲効果範囲物攻</summary>
		range_fix_physical_attack = 1000102,
		/// <summary>固定値変化：範囲効果範囲魔攻</summary>
		range_fix_magic_attack = 1000103,
		/// <summary>固定値変化：範囲効果範囲物防</summary>
		range_fix_physical_defense = 1000104,
		/// <summary>固定値変化：範囲効果範囲魔防</summary>
		range_fix_magic_defense = 1000105,
		/// <summary>固定値変化：範囲効果範囲命中</summary>
		range_fix_hit = 1000106,
		/// <summary>固定値変化：範囲効果範囲回避</summary>
		range_fix_evasion = 1000107,
		/// <summary>固定値変化：範囲効果範囲必殺</summary>
		range_fix_critical = 1000108,
		/// <summary>割合変化：範囲効果範囲STR</summary>
		range_ratio_strength = 1000109,
		/// <summary>割合変化：範囲効果範囲VIT</summary>
		range_ratio_vitality = 1000110,
		/// <summary>割合変化：範囲効果範囲INT</summary>
		range_ratio_intelligence = 1000111,
		/// <summary>割合変化：範囲効果範囲MND</summary>
		range_ratio_mind = 1000112,
		/// <summary>割合変化：範囲効果範囲AGI</summary>
		range_ratio_agility = 1000113,
		/// <summary>割合変化：範囲効果範囲DEX</summary>
		range_ratio_dexterity = 1000114,
		/// <summary>割合変化：範囲効果範囲LUK</summary>
		range_ratio_luck = 1000115,
		/// <summary>割合変化：範囲効果範囲MOV</summary>
		range_ratio_move = 1000116,
		/// <summary>割合変化：範囲効果範囲物攻</summary>
		range_ratio_physical_attack = 1000117,
		/// <summary>割合変化：範囲効果範囲魔攻</summary>
		range_ratio_magic_attack = 1000118,
		/// <summary>割合変化：範囲効果範囲物防</summary>
		range_ratio_physical_defense = 1000119,
		/// <summary>割合変化：範囲効果範囲魔防</summary>
		range_ratio_magic_defense = 1000120,
		/// <summary>割合変化：範囲効果範囲命中</summary>
		range_ratio_hit = 1000121,
		/// <summary>割合変化：範囲効果範囲回避</summary>
		range_ratio_evasion = 1000122,
		/// <summary>割合変化：範囲効果範囲必殺</summary>
		range_ratio_critical = 1000123,
		/// <summary>麻痺</summary>
		paralysis = 1000124,
		/// <summary>封印</summary>
		seal = 1000125,
		/// <summary>行動不可</summary>
		do_not_act = 1000126,
		/// <summary>常時移動不能</summary>
		do_not_move = 1000127,
		/// <summary>複合ダメージ</summary>
		mdmg_combi = 1000128,
		/// <summary>固定値変化：クリティカル回避</summary>
		fix_critical_evasion = 1000129,
		/// <summary>割合変化：クリティカル回避</summary>
		ratio_critical_evasion = 1000130,
		/// <summary>装備スキル固定値変化：クリティカル回避</summary>
		equip_critical_evasion = 1000036,
		/// <summary>固定値変化：範囲効果クリティカル回避</summary>
		range_fix_critical_evasion = 1000131,
		/// <summary>割合変化：範囲効果クリティカル回避</summary>
		range_ratio_critical_evasion = 1000132,
		/// <summary>スキルエフェクト変更</summary>
		change_invest_skilleffect = 1000133,
		/// <summary>攻撃方式変更</summary>
		change_attack_type = 1000134,
		/// <summary>スキル取得</summary>
		invest_passive = 1000135,
		/// <summary>アノヒナトリオ</summary>
		anohana_trio = 1000136,
		/// <summary>移動消費量別固定値変化：STR</summary>
		move_distance_fix_strength = 1000137,
		/// <summary>移動消費量別固定値変化：VIT</summary>
		move_distance_fix_vitality = 1000138,
		/// <summary>移動消費量別固定値変化：INT</summary>
		move_distance_fix_intelligence = 1000139,
		/// <summary>移動消費量別固定値変化：MND</summary>
		move_distance_fix_mind = 1000140,
		/// <summary>移動消費量別固定値変化：AGI</summary>
		move_distance_fix_agility = 1000141,
		/// <summary>移動消費量別固定値変化：DEX</summary>
		move_distance_fix_dexterity = 1000142,
		/// <summary>移動消費量別固定値変化：LUK</summary>
		move_distance_fix_luck = 1000143,
		/// <summary>移動消費量別固定値変化：MOV</summary>
		move_distance_fix_move = 1000144,
		/// <summary>移動消費量別固定値変化：物攻</summary>
		move_distance_fix_physical_attack = 1000145,
		/// <summary>移動消費量別固定値変化：魔攻</summary>
		move_distance_fix_magic_attack = 1000146,
		/// <summary>移動消費量別固定値変化：物防</summary>
		move_distance_fix_physical_defense = 1000147,
		/// <summary>移動消費量別固定値変化：魔防</summary>
		move_distance_fix_magic_defense = 1000148,
		/// <summary>移動消費量別固定値変化：命中</summary>
		move_distance_fix_hit = 1000149,
		/// <summary>移動消費量別固定値変化：回避</summary>
		move_distance_fix_evasion = 1000150,
		/// <summary>移動消費量別固定値変化：必殺</summary>
		move_distance_fix_critical = 1000151,
		/// <summary>移動消費量別固定値変化：クリティカル回避</summary>
		move_distance_fix_critical_evasion = 1000152,
		/// <summary>移動消費量別割合変化：STR</summary>
		move_distance_ratio_strength = 1000153,
		/// <summary>移動消費量別割合変化：VIT</summary>
		move_distance_ratio_vitality = 1000154,
		/// <summary>移動消費量別割合変化：INT</summary>
		move_distance_ratio_intelligence = 1000155,
		/// <summary>移動消費量別割合変化：MND</summary>
		move_distance_ratio_mind = 1000156,
		/// <summary>移動消費量別割合変化：AGI</summary>
		move_distance_ratio_agility = 1000157,
		/// <summary>移動消費量別割合変化：DEX</summary>
		move_distance_ratio_dexterity = 1000158,
		/// <summary>移動消費量別割合変化：LUK</summary>
		move_distance_ratio_luck = 1000159,
		/// <summary>移動消費量別割合変化：MOV</summary>
		move_distance_ratio_move = 1000160,
		/// <summary>移動消費量別割合変化：物攻</summary>
		move_distance_ratio_physical_attack = 1000161,
		/// <summary>移動消費量別割合変化：魔攻</summary>
		move_distance_ratio_magic_attack = 1000162,
		/// <summary>移動消費量別割合変化：物防</summary>
		move_distance_ratio_physical_defense = 1000163,
		/// <summary>移動消費量別割合変化：魔防</summary>
		move_distance_ratio_magic_defense = 1000164,
		/// <summary>移動消費量別割合変化：命中</summary>
		move_distance_ratio_hit = 1000165,
		/// <summary>移動消費量別割合変化：回避</summary>
		move_distance_ratio_evasion = 1000166,
		/// <summary>移動消費量別割合変化：必殺</summary>
		move_distance_ratio_critical = 1000167,
		/// <summary>移動消費量別割合変化：クリティカル回避</summary>
		move_distance_ratio_critical_evasion = 1000168,
		/// <summary>HPが指定%以下の時、固定値変化：STR</summary>
		hp_le_fix_strength = 1000169,
		/// <summary>HPが指定%以下の時、固定値変化：VIT</summary>
		hp_le_fix_vitality = 1000170,
		/// <summary>HPが指定%以下の時、固定値変化：INT</summary>
		hp_le_fix_intelligence = 1000171,
		/// <summary>HPが指定%以下の時、固定値変化：MND</summary>
		hp_le_fix_mind = 1000172,
		/// <summary>HPが指定%以下の時、固定値変化：AGI</summary>
		hp_le_fix_agility = 1000173,
		/// <summary>HPが指定%以下の時、固定値変化：DEX</summary>
		hp_le_fix_dexterity = 1000174,
		/// <summary>HPが指定%以下の時、固定値変化：LUK</summary>
		hp_le_fix_luck = 1000175,
		/// <summary>HPが指定%以下の時、固定値変化：MOV</summary>
		hp_le_fix_move = 1000176,
		/// <summary>HPが指定%以下の時、固定値変化：物攻</summary>
		hp_le_fix_physical_attack = 1000177,
		/// <summary>HPが指定%以下の時、固定値変化：魔攻</summary>
		hp_le_fix_magic_attack = 1000178,
		/// <summary>HPが指定%以下の時、固定値変化：物防</summary>
		hp_le_fix_physical_defense = 1000179,
		/// <summary>HPが指定%以下の時、固定値変化：魔防</summary>
		hp_le_fix_magic_defense = 1000180,
		/// <summary>HPが指定%以下の時、固定値変化：命中</summary>
		hp_le_fix_hit = 1000181,
		/// <summary>HPが指定%以下の時、固定値変化：回避</summary>
		hp_le_fix_evasion = 1000182,
		/// <summary>HPが指定%以下の時、固定値変化：必殺</summary>
		hp_le_fix_critical = 1000183,
		/// <summary>HPが指定%以下の時、固定値変化：クリティカル回避</summary>
		hp_le_fix_critical_evasion = 1000184,
		/// <summary>HPが指定%以下の時、割合変化：STR</summary>
		hp_le_ratio_strength = 1000185,
		/// <summary>HPが指定%以下の時、割合変化：VIT</summary>
		hp_le_ratio_vitality = 1000186,
		/// <summary>HPが指定%以下の時、割合変化：INT</summary>
		hp_le_ratio_intelligence = 1000187,
		/// <summary>HPが指定%以下の時、割合変化：MND</summary>
		hp_le_ratio_mind = 1000188,
		/// <summary>HPが指定%以下の時、割合変化：AGI</summary>
		hp_le_ratio_agility = 1000189,
		/// <summary>HPが指定%以下の時、割合変化：DEX</summary>
		hp_le_ratio_dexterity = 1000190,
		/// <summary>HPが指定%以下の時、割合変化：LUK</summary>
		hp_le_ratio_luck = 1000191,
		/// <summary>HPが指定%以下の時、割合変化：MOV</summary>
		hp_le_ratio_move = 1000192,
		/// <summary>HPが指定%以下の時、割合変化：物攻</summary>
		hp_le_ratio_physical_attack = 1000193,
		/// <summary>HPが指定%以下の時、割合変化：魔攻</summary>
		hp_le_ratio_magic_attack = 1000194,
		/// <summary>HPが指定%以下の時、割合変化：物防</summary>
		hp_le_ratio_physical_defense = 1000195,
		/// <summary>HPが指定%以下の時、割合変化：魔防</summary>
		hp_le_ratio_magic_defense = 1000196,
		/// <summary>HPが指定%以下の時、割合変化：命中</summary>
		hp_le_ratio_hit = 1000197,
		/// <summary>HPが指定%以下の時、割合変化：回避</summary>
		hp_le_ratio_evasion = 1000198,
		/// <summary>HPが指定%以下の時、割合変化：必殺</summary>
		hp_le_ratio_critical = 1000199,
		/// <summary>HPが指定%以下の時、割合変化：クリティカル回避</summary>
		hp_le_ratio_critical_evasion = 1000200,
		/// <summary>HPが指定%以上の時、固定値変化：STR</summary>
		hp_ge_fix_strength = 1000201,
		/// <summary>HPが指定%以上の時、固定値変化：VIT</summary>
		hp_ge_fix_vitality = 1000202,
		/// <summary>HPが指定%以上の時、固定値変化：INT</summary>
		hp_ge_fix_intelligence = 1000203,
		/// <summary>HPが指定%以上の時、固定値変化：MND</summary>
		hp_ge_fix_mind = 1000204,
		/// <summary>HPが指定%以上の時、固定値変化：AGI</summary>
		hp_ge_fix_agility = 1000205,
		/// <summary>HPが指定%以上の時、固定値変化：DEX</summary>
		hp_ge_fix_dexterity = 1000206,
		/// <summary>HPが指定%以上の時、固定値変化：LUK</summary>
		hp_ge_fix_luck = 1000207,
		/// <summary>HPが指定%以上の時、固定値変化：MOV</summary>
		hp_ge_fix_move = 1000208,
		/// <summary>HPが指定%以上の時、固定値変化：物攻</summary>
		hp_ge_fix_physical_attack = 1000209,
		/// <summary>HPが指定%以上の時、固定値変化：魔攻</summary>
		hp_ge_fix_magic_attack = 1000210,
		/// <summary>HPが指定%以上の時、固定値変化：物防</summary>
		hp_ge_fix_physical_defense = 1000211,
		/// <summary>HPが指定%以上の時、固定値変化：魔防</summary>
		hp_ge_fix_magic_defense = 1000212,
		/// <summary>HPが指定%以上の時、固定値変化：命中</summary>
		hp_ge_fix_hit = 1000213,
		/// <summary>HPが指定%以上の時、固定値変化：回避</summary>
		hp_ge_fix_evasion = 1000214,
		/// <summary>HPが指定%以上の時、固定値変化：必殺</summary>
		hp_ge_fix_critical = 1000215,
		/// <summary>HPが指定%以上の時、固定値変化：クリティカル回避</summary>
		hp_ge_fix_critical_evasion = 1000216,
		/// <summary>HPが指定%以上の時、割合変化：STR</summary>
		hp_ge_ratio_strength = 1000217,
		/// <summary>HPが指定%以上の時、割合変化：VIT</summary>
		hp_ge_ratio_vitality = 1000218,
		/// <summary>HPが指定%以上の時、割合変化：INT</summary>
		hp_ge_ratio_intelligence = 1000219,
		/// <summary>HPが指定%以上の時、割合変化：MND</summary>
		hp_ge_ratio_mind = 1000220,
		/// <summary>HPが指定%以上の時、割合変化：AGI</summary>
		hp_ge_ratio_agility = 1000221,
		/// <summary>HPが指定%以上の時、割合変化：DEX</summary>
		hp_ge_ratio_dexterity = 1000222,
		/// <summary>HPが指定%以上の時、割合変化：LUK</summary>
		hp_ge_ratio_luck = 1000223,
		/// <summary>HPが指定%以上の時、割合変化：MOV</summary>
		hp_ge_ratio_move = 1000224,
		/// <summary>HPが指定%以上の時、割合変化：物攻</summary>
		hp_ge_ratio_physical_attack = 1000225,
		/// <summary>HPが指定%以上の時、割合変化：魔攻</summary>
		hp_ge_ratio_magic_attack = 1000226,
		/// <summary>HPが指定%以上の時、割合変化：物防</summary>
		hp_ge_ratio_physical_defense = 1000227,
		/// <summary>HPが指定%以上の時、割合変化：魔防</summary>
		hp_ge_ratio_magic_defense = 1000228,
		/// <summary>HPが指定%以上の時、割合変化：命中</summary>
		hp_ge_ratio_hit = 1000229,
		/// <summary>HPが指定%以上の時、割合変化：回避</summary>
		hp_ge_ratio_evasion = 1000230,
		/// <summary>HPが指定%以上の時、割合変化：必殺</summary>
		hp_ge_ratio_critical = 1000231,
		/// <summary>HPが指定%以上の時、割合変化：クリティカル回避</summary>
		hp_ge_ratio_critical_evasion = 1000232,
		/// <summary>取得可能なスキルの数に比例した、固定値変化：STR</summary>
		target_count_fix_strength = 1000233,
		/// <summary>取得可能なスキルの数に比例した、固定値変化：VIT</summary>
		target_count_fix_vitality = 1000234,
		/// <summary>取得可能なスキルの数に比例した、固定値変化：INT</summary>
		target_count_fix_intelligence = 1000235,
		/// <summary>取得可能なスキルの数に比例した、固定値変化：MND</summary>
		target_count_fix_mind = 1000236,
		/// <summary>取得可能なスキルの数に比例した、固定値変化：AGI</summary>
		target_count_fix_agility = 1000237,
		/// <summary>取得可能なスキルの数に比例した、固定値変化：DEX</summary>
		target_count_fix_dexterity = 1000238,
		/// <summary>取得可能なスキルの数に比例した、固定値変化：LUK</summary>
		target_count_fix_luck = 1000239,
		/// <summary>取得可能なスキルの数に比例した、固定値変化：MOV</summary>
		target_count_fix_move = 1000240,
		/// <summary>取得可能なスキルの数に比例した、固定値変化：物攻</summary>
		target_count_fix_physical_attack = 1000241,
		/// <summary>取得可能なスキルの数に比例した、固定値変化：魔攻</summary>
		target_count_fix_magic_attack = 1000242,
		/// <summary>取得可能なスキルの数に比例した、固定値変化：物防</summary>
		target_count_fix_physical_defense = 1000243,
		/// <summary>取得可能なスキルの数に比例した、固定値変化：魔防</summary>
		target_count_fix_magic_defense = 1000244,
		/// <summary>取得可能なスキルの数に比例した、固定値変化：命中</summary>
		target_count_fix_hit = 1000245,
		/// <summary>取得可能なスキルの数に比例した、固定値変化：回避</summary>
		target_count_fix_evasion = 1000246,
		/// <summary>取得可能なスキルの数に比例した、固定値変化：必殺</summary>
		target_count_fix_critical = 1000247,
		/// <summary>取得可能なスキルの数に比例した、固定値変化：クリティカル回避</summary>
		target_count_fix_critical_evasion = 1000248,
		/// <summary>取得可能なスキルの数に比例した、割合変化：STR</summary>
		target_count_ratio_strength = 1000249,
		/// <summary>取得可能なスキルの数に比例した、割合変化：VIT</summary>
		target_count_ratio_vitality = 1000250,
		/// <summary>取得可能なスキルの数に比例した、割合変化：INT</summary>
		target_count_ratio_intelligence = 1000251,
		/// <summary>取得可能なスキルの数に比例した、割合変化：MND</summary>
		target_count_ratio_mind = 1000252,
		/// <summary>取得可能なスキルの数に比例した、割合変化：AGI</summary>
		target_count_ratio_agility = 1000253,
		/// <summary>取得可能なスキルの数に比例した、割合変化：DEX</summary>
		target_count_ratio_dexterity = 1000254,
		/// <summary>取得可能なスキルの数に比例した、割合変化：LUK</summary>
		target_count_ratio_luck = 1000255,
		/// <summary>取得可能なスキルの数に比例した、割合変化：MOV</summary>
		target_count_ratio_move = 1000256,
		/// <summary>取得可能なスキルの数に比例した、割合変化：物攻</summary>
		target_count_ratio_physical_attack = 1000257,
		/// <summary>取得可能なスキルの数に比例した、割合変化：魔攻</summary>
		target_count_ratio_magic_attack = 1000258,
		/// <summary>取得可能なスキルの数に比例した、割合変化：物防</summary>
		target_count_ratio_physical_defense = 1000259,
		/// <summary>取得可能なスキルの数に比例した、割合変化：魔防</summary>
		target_count_ratio_magic_defense = 1000260,
		/// <summary>取得可能なスキルの数に比例した、割合変化：命中</summary>
		target_count_ratio_hit = 1000261,
		/// <summary>取得可能なスキルの数に比例した、割合変化：回避</summary>
		target_count_ratio_evasion = 1000262,
		/// <summary>取得可能なスキルの数に比例した、割合変化：必殺</summary>
		target_count_ratio_critical = 1000263,
		/// <summary>取得可能なスキルの数に比例した、割合変化：クリティカル回避</summary>
		target_count_ratio_critical_evasion = 1000264,
		/// <summary>反撃</summary>
		counter = 1000265,
		/// <summary>スリップスルー</summary>
		slip_thru = 1000266,
		/// <summary>スネークベナム</summary>
		snake_venom = 1000267,
		/// <summary>ワイトナイト</summary>
		white_night = 1000268,
		/// <summary>人気による固定値変化：STR</summary>
		charisma_fix_strength = 1000269,
		/// <summary>人気による固定値変化：VIT</summary>
		charisma_fix_vitality = 1000270,
		/// <summary>人気による固定値変化：INT</summary>
		charisma_fix_intelligence = 1000271,
		/// <summary>人気による固定値変化：MND</summary>
		charisma_fix_mind = 1000272,
		/// <summary>人気による固定値変化：AGI</summary>
		charisma_fix_agility = 1000273,
		/// <summary>人気による固定値変化：DEX</summary>
		charisma_fix_dexterity = 1000274,
		/// <summary>人気による固定値変化：LUK</summary>
		charisma_fix_luck = 1000275,
		/// <summary>人気による固定値変化：MOV</summary>
		charisma_fix_move = 1000276,
		/// <summary>人気による固定値変化：物攻</summary>
		charisma_fix_physical_attack = 1000277,
		/// <summary>人気による固定値変化：魔攻</summary>
		charisma_fix_magic_attack = 1000278,
		/// <summary>人気による固定値変化：物防</summary>
		charisma_fix_physical_defense = 1000279,
		/// <summary>人気による固定値変化：魔防</summary>
		charisma_fix_magic_defense = 1000280,
		/// <summary>人気による固定値変化：命中</summary>
		charisma_fix_hit = 1000281,
		/// <summary>人気による固定値変化：回避</summary>
		charisma_fix_evasion = 1000282,
		/// <summary>人気による固定値変化：必殺</summary>
		charisma_fix_critical = 1000283,
		/// <summary>人気による固定値変化：クリティカル回避</summary>
		charisma_fix_critical_evasion = 1000284,
		/// <summary>人気による割合変化：STR</summary>
		charisma_ratio_strength = 1000285,
		/// <summary>人気による割合変化：VIT</summary>
		charisma_ratio_vitality = 1000286,
		/// <summary>人気による割合変化：INT</summary>
		charisma_ratio_intelligence = 1000287,
		/// <summary>人気による割合変化：MND</summary>
		charisma_ratio_mind = 1000288,
		/// <summary>人気による割合変化：AGI</summary>
		charisma_ratio_agility = 1000289,
		/// <summary>人気による割合変化：DEX</summary>
		charisma_ratio_dexterity = 1000290,
		/// <summary>人気による割合変化：LUK</summary>
		charisma_ratio_luck = 1000291,
		/// <summary>人気による割合変化：MOV</summary>
		charisma_ratio_move = 1000292,
		/// <summary>人気による割合変化：物攻</summary>
		charisma_ratio_physical_attack = 1000293,
		/// <summary>人気による割合変化：魔攻</summary>
		charisma_ratio_magic_attack = 1000294,
		/// <summary>人気による割合変化：物防</summary>
		charisma_ratio_physical_defense = 1000295,
		/// <summary>人気による割合変化：魔防</summary>
		charisma_ratio_magic_defense = 1000296,
		/// <summary>人気による割合変化：命中</summary>
		charisma_ratio_hit = 1000297,
		/// <summary>人気による割合変化：回避</summary>
		charisma_ratio_evasion = 1000298,
		/// <summary>人気による割合変化：必殺</summary>
		charisma_ratio_critical = 1000299,
		/// <summary>人気による割合変化：クリティカル回避</summary>
		charisma_ratio_critical_evasion = 1000300,
		/// <summary>最大HPの割合ダメージ</summary>
		percentage_damage = 1000301,
		/// <summary>クイックフルストライク固定値変化：STR</summary>
		cavalry_rush_fix_strength = 1000302,
		/// <summary>クイックフルストライク固定値変化：VIT</summary>
		cavalry_rush_fix_vitality = 1000303,
		/// <summary>クイックフルストライク固定値変化：INT</summary>
		cavalry_rush_fix_intelligence = 1000304,
		/// <summary>クイックフルストライク固定値変化：MND</summary>
		cavalry_rush_fix_mind = 1000305,
		/// <summary>クイックフルストライク固定値変化：AGI</summary>
		cavalry_rush_fix_agility = 1000306,
		/// <summary>クイックフルストライク固定値変化：DEX</summary>
		cavalry_rush_fix_dexterity = 1000307,
		/// <summary>クイックフルストライク固定値変化：LUK</summary>
		cavalry_rush_fix_luck = 1000308,
		/// <summary>クイックフルストライク固定値変化：MOV</summary>
		cavalry_rush_fix_move = 1000309,
		/// <summary>クイックフルストライク固定値変化：物攻</summary>
		cavalry_rush_fix_physical_attack = 1000310,
		/// <summary>クイックフルストライク固定値変化：魔攻</summary>
		cavalry_rush_fix_magic_attack = 1000311,
		/// <summary>クイックフルストライク固定値変化：物防</summary>
		cavalry_rush_fix_physical_defense = 1000312,
		/// <summary>クイックフルストライク固定値変化：魔防</summary>
		cavalry_rush_fix_magic_defense = 1000313,
		/// <summary>クイックフルストライク固定値変化：命中</summary>
		cavalry_rush_fix_hit = 1000314,
		/// <summary>クイックフルストライク固定値変化：回避</summary>
		cavalry_rush_fix_evasion = 1000315,
		/// <summary>クイックフルストライク固定値変化：必殺</summary>
		cavalry_rush_fix_critical = 1000316,
		/// <summary>クイックフルストライク固定値変化：クリティカル回避</summary>
		cavalry_rush_fix_critical_evasion = 1000317,
		/// <summary>クイックフルストライク割合変化：STR</summary>
		cavalry_rush_ratio_strength = 1000318,
		/// <summary>クイックフルストライク割合変化：VIT</summary>
		cavalry_rush_ratio_vitality = 1000319,
		/// <summary>クイックフルストライク割合変化：INT</summary>
		cavalry_rush_ratio_intelligence = 1000320,
		/// <summary>クイックフルストライク割合変化：MND</summary>
		cavalry_rush_ratio_mind = 1000321,
		/// <summary>クイックフルストライク割合変化：AGI</summary>
		cavalry_rush_ratio_agility = 1000322,
		/// <summary>クイックフルストライク割合変化：DEX</summary>
		cavalry_rush_ratio_dexterity = 1000323,
		/// <summary>クイックフルストライク割合変化：LUK</summary>
		cavalry_rush_ratio_luck = 1000324,
		/// <summary>クイックフルストライク割合変化：MOV</summary>
		cavalry_rush_ratio_move = 1000325,
		/// <summary>クイックフルストライク割合変化：物攻</summary>
		cavalry_rush_ratio_physical_attack = 1000326,
		/// <summary>クイックフルストライク割合変化：魔攻</summary>
		cavalry_rush_ratio_magic_attack = 1000327,
		/// <summary>クイックフルストライク割合変化：物防</summary>
		cavalry_rush_ratio_physical_defense = 1000328,
		/// <summary>クイックフルストライク割合変化：魔防</summary>
		cavalry_rush_ratio_magic_defense = 1000329,
		/// <summary>クイックフルストライク割合変化：命中</summary>
		cavalry_rush_ratio_hit = 1000330,
		/// <summary>クイックフルストライク割合変化：回避</summary>
		cavalry_rush_ratio_evasion = 1000331,
		/// <summary>クイックフルストライク割合変化：必殺</summary>
		cavalry_rush_ratio_critical = 1000332,
		/// <summary>クイックフルストライク割合変化：クリティカル回避</summary>
		cavalry_rush_ratio_critical_evasion = 1000333,
	}
}
