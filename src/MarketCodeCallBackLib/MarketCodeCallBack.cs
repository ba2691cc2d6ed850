/*
 * Declares the callback that receives a market code as an integer.
 */
using UnityEngine;

namespace MarketCodeCallBackLib
{
	public delegate void OnGetMarketCode(int market_code);
}
