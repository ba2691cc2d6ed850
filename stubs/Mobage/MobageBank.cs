// Stand-in for the Mobage SDK's billing and service calls: only the members that the game's
// scripts call. Billing answers unpaid unless a test's own call sets MobageStandIn.PayPurchases.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class MobageBankDebit
{
    static readonly List<MobageTransaction> transactions = new List<MobageTransaction>();
    static int lastId;

    public static void createTransaction(List<MobageBillingItem> items, string comment, BankTranDlgCmpCallBackLib.OnSuccess onSuccess, BankTranDlgCmpCallBackLib.OnError onError, BankTranDlgCmpCallBackLib.OnCancel onCancel)
    {
        if (!MobageStandIn.PayPurchases)
        {
            MobageStandIn.Answer(() => onError(MobageStandIn.Error("the purchase is not paid")));
            return;
        }
        MobageTransaction transaction = new MobageTransaction { id = "txn-" + (++lastId), state = "new", items = items, comment = comment };
        transactions.Add(transaction);
        MobageStandIn.Answer(() => onSuccess(transaction));
    }

    public static void continueTransaction(string transactionId, BankTranDlgCmpCallBackLib.OnSuccess onSuccess, BankTranDlgCmpCallBackLib.OnError onError, BankTranDlgCmpCallBackLib.OnCancel onCancel)
    {
        Move(transactionId, "new", "new", t => onSuccess(t), e => onError(e));
    }

    public static void openTransaction(string transactionId, BankTranCmpCallBackLib.OnSuccess onSuccess, BankTranCmpCallBackLib.OnError onError)
    {
        Move(transactionId, "new", "opened", t => onSuccess(t), e => onError(e));
    }

    /// <summary>Closing debits the wallet with the transaction's price.</summary>
    public static void closeTransaction(string transactionId, BankTranCmpCallBackLib.OnSuccess onSuccess, BankTranCmpCallBackLib.OnError onError)
    {
        Move(transactionId, "opened", "closed", t =>
        {
            MobageService.wallet -= t.items.Sum(i => i.quantity * i.item.price);
            onSuccess(t);
        }, e => onError(e));
    }

    public static void cancelTransaction(string transactionId, BankTranCmpCallBackLib.OnSuccess onSuccess, BankTranCmpCallBackLib.OnError onError)
    {
        MobageTransaction transaction = transactions.Find(t => t.id == transactionId);
        string from = transaction != null && transaction.state == "opened" ? "opened" : "new";
        Move(transactionId, from, "canceled", t => onSuccess(t), e => onError(e));
    }

    public static void getTransaction(string transactionId, BankTranCmpCallBackLib.OnSuccess onSuccess, BankTranCmpCallBackLib.OnError onError)
    {
        MobageTransaction transaction = transactions.Find(t => t.id == transactionId);
        if (transaction == null) MobageStandIn.Answer(() => onError(MobageStandIn.Error("unknown transaction " + transactionId)));
        else MobageStandIn.Answer(() => onSuccess(transaction));
    }

    /// <summary>Answers once for each transaction that is not closed.</summary>
    public static void getPendingTransactions(BankTranCmpCallBackLib.OnSuccess onSuccess, BankTranCmpCallBackLib.OnError onError)
    {
        foreach (MobageTransaction transaction in transactions.Where(t => t.state != "closed").ToList())
            MobageStandIn.Answer(() => onSuccess(transaction));
    }

    static void Move(string transactionId, string from, string to, System.Action<MobageTransaction> onSuccess, System.Action<MobageError> onError)
    {
        MobageTransaction transaction = transactions.Find(t => t.id == transactionId);
        if (transaction == null)
        {
            MobageStandIn.Answer(() => onError(MobageStandIn.Error("unknown transaction " + transactionId)));
            return;
        }
        if (transaction.state != from)
        {
            MobageStandIn.Answer(() => onError(MobageStandIn.Error("transaction " + transactionId + " is " + transaction.state)));
            return;
        }
        transaction.state = to;
        MobageStandIn.Answer(() => onSuccess(transaction));
    }
}

public static class MobageBankInventory
{
    static readonly List<MobageItemData> catalogue = new List<MobageItemData>
    {
        new MobageItemData { id = "SmallDao", name = "Small Dao", price = 10, description = "a small sword" },
        new MobageItemData { id = "test_item_1_flag", name = "test_item_1_name", price = 1, description = "desc===test_item_1===desc" },
    };

    public static void getItem(string itemId, BankInventryCallBackLib.OnSuccess onSuccess, BankInventryCallBackLib.OnError onError)
    {
        int index = catalogue.FindIndex(i => i.id == itemId);
        if (index < 0) MobageStandIn.Answer(() => onError(MobageStandIn.Error("unknown item " + itemId)));
        else MobageStandIn.Answer(() => onSuccess(catalogue[index]));
    }
}

public static class MobageService
{
    internal static int wallet = 1000;

    public static string ExtraData { get; private set; }

    public static void getBalance(BalanceButtonCallBackLib.OnSuccess onSuccess, BalanceButtonCallBackLib.OnError onError)
    {
        Balance balance = new Balance { balance = wallet.ToString() };
        MobageStandIn.Answer(() => onSuccess(balance));
    }

    public static void showBankUI(BalanceDialogCompleteCallBackLib.onDismiss onDismiss)
    {
        MobageStandIn.Open("the bank");
        MobageStandIn.Answer(() => onDismiss());
    }

    public static string GetAffcode() => MobageStandIn.Affcode;

    public static bool HasCustomerService() => MobageStandIn.HasCustomerService;

    public static bool HasForum() => MobageStandIn.HasForum;

    public static void OpenAccountRechargePage() => MobageStandIn.Open("the account recharge page");

    public static void OpenCustomerServicePage() => MobageStandIn.Open("the customer service page");

    public static void ShowForum() => MobageStandIn.Open("the forum");

    public static void setExtraData(string json) => ExtraData = json;
}
