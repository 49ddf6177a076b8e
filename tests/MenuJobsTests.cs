using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Xunit.Abstractions;

public class MenuJobsTests
{
    readonly ITestOutputHelper log;
    public MenuJobsTests(ITestOutputHelper log) { this.log = log; }

    [Fact]
    public void Debug()
    {
        Run.Start().Do("press TitleScreenController.CoinStore", "frames 30");
        var p = Run.Start();
        p.Do("press TitleScreenController.MainMenu", "frames 5", "press TitleScreenController.CoinStore", "frames 30");
        OnePF.OpenIAB.AllowNextPurchase();
        log.WriteLine(p.Do("press TitleScreenController.PurchaseMediumCoins", "frames 2"));
        log.WriteLine(GameCore.core.profile.gold + " " + GameCore.core.profile.hideAds);
    }
}
