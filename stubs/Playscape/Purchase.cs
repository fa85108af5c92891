// Stand-in for the Playscape purchase item that the analytics reports take.
namespace Playscape.Purchase
{
	public class PurchaseItem
	{
		public string Name { get; private set; }

		public PurchaseItem(string name) { Name = name; }
	}
}
