/*
 * Covers the pay flow through BridafenMobageDelete.pay. A purchase MobageStandIn marks as paid is
 * posted once and raises payfinishEvent, while an unpaid one is never posted. finishPay logs
 * success only for a posted order, and the pay verifier is checked against a value fixed by hand.
 */
using UnityEngine;
using Xunit;

public class GamePayTests : Scene
{
    /// <summary>
    /// checkAndinit plus one frame leaves the static bridge ready; the same bridge is returned so a
    /// test can set its fields and events.
    /// </summary>
    static BridafenMobage Init()
    {
        BridafenMobageDelete.checkAndinit();
        Engine.Frame();
        return BridafenMobageDelete.bridafenMobage;
    }

    [Fact]
    public void APaidPurchaseRunsToPayfinishEventAndFinishPayIsTaken()
    {
        BridafenMobage mobage = Init();
        MobageStandIn.PayPurchases = true;
        bool finished = false;
        mobage.payfinishEvent = () => finished = true;
        int posted = Requests("a=pay");
        BridafenMobageDelete.pay();
        Assert.True(RunUntil(() => finished));
        Assert.Equal(posted + 1, Requests("a=pay"));
        mobage.finishPay();
        Assert.True(RunUntil(() => Engine.Log.Contains("ERROR: 91BridafenMobage :finishPay success!")));
    }

    [Fact]
    public void AnUnpaidPurchaseIsNeverPosted()
    {
        BridafenMobage mobage = Init();
        BridafenMobageDelete.pay();
        Assert.True(RunUntil(() => Engine.Log.Contains("SampleApp:the purchase is not paid")));
        // The extra 0.2 s gives a late post time to happen; needPostPay must still be 0
        // afterwards.
        RunFor(0.2);
        Assert.Equal(0, mobage.needPostPay);
    }

    [Fact]
    public void FinishPayForAnOrderThatWasNeverPostedIsNotASuccess()
    {
        BridafenMobage mobage = Init();
        int asked = Requests("a=payEnd");
        mobage.finishPay();
        Assert.True(RunUntil(() => Requests("a=payEnd") > asked));
        RunFor(0.2);
        // The payEnd request is made, but its answer must not lead to the success log line.
        Assert.DoesNotContain(Engine.Log, l => l.Contains("finishPay success!"));
    }

    [Fact]
    public void PayVerifierMatchesOneWorkedOutByHand()
    {
        payData data = new payData { item_id = "sword", item_name = "Sword", item_price = 30, account_id = "42", transactionid = "txn-7", mictime = "123" };
        data.initPayVer();
        // The expected string holds only for these six fields; changing any field, or how
        // initPayVer builds the verifier, changes it.
        Assert.Equal("a5898cc2598e8a98cadbfc281e2", data.pay_verifiler);
    }
}
