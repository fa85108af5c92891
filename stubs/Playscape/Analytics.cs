// Stand-in for the Playscape analytics SDK: reports are accepted and sent nowhere.
using System.Collections.Generic;
using Playscape.Purchase;

namespace Playscape.Analytics
{
	/// <summary>
	/// Each report method has an empty body and StartNewFlow returns a new empty Flow, so nothing
	/// reported can be read back; only CustomVariables keeps values, and an unset key there reads
	/// as null.
	/// </summary>
	public interface FlowInstance
	{
	}

	public class Report
	{
		// The operation and result names that the game's files use.
		public enum WalletOperation { Purchase, ItemGain, Increase, Debit, Spend, SPEND, Spent, EARN, Earned, Gain, gain, GainFromReward, ObtainItem, TransferFromHero, Unlock }
		public enum WalletResult { Success, SUCCESS, Successful, Succesful, success }

		public class CustomVariablesMap
		{
			readonly Dictionary<string, string> values = new Dictionary<string, string>();

			public string this[string key] {
				get { string v; values.TryGetValue(key, out v); return v; }
				set { values[key] = value; }
			}
		}

		class Flow : FlowInstance
		{
		}

		public static readonly Report Instance = new Report();

		public CustomVariablesMap CustomVariables { get; private set; } = new CustomVariablesMap();

		public void ReportEvent(string customEvent) { }
		public void RegisterFlow(string type, IDictionary<string, int> stepNameToId) { }
		public FlowInstance StartNewFlow(string type) { return new Flow(); }
		public void ReportFlowStep(FlowInstance flow, string stepName, string stepStatus, IDictionary<string, double> details) { }
		public void ReportLevelStarted(string level, IDictionary<string, double> additionalParams) { }
		public void ReportLevelCompleted(string level, IDictionary<string, double> additionalParams) { }
		public void ReportLevelFailed(string level, IDictionary<string, double> additionalParams) { }
		public void ReportPurchaseStarted(PurchaseItem item) { }
		public void ReportRatingDialogShow() { }
		public void ReportRatingDialogYes() { }
		public void ReportRatingDialogNo() { }
		public void ReportSocialSubmitScore(long score) { }
		public void ReportWalletOperation(WalletOperation operation, string dealType, string transactionID, double amount, string currency, string source, string flow, string step, string item, WalletResult result, string reason = null) { }
	}
}
