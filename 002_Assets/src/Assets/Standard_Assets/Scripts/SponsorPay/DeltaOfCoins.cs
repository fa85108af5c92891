namespace SponsorPay
{
	/// <summary>
	/// Plain data holder; until set, ltid is null and deltaOfCoins is zero.
	/// </summary>
	public class DeltaOfCoins
	{
		public string ltid { get; set; }
		/// <summary>
		/// Delta of coins
		/// </summary>
		public double deltaOfCoins { get; set; }
	}
}
