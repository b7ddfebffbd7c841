using System;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

public class EconomyTests : Host
{
    static int AdsShown()
    {
        // Both ad networks are counted, so the check holds whichever one a purchase shows.
        return InterstitialAd.shown.Count + Advertisement.shownCount;
    }

    [Fact]
    public void PickupsAddToSaveAndAreKeptAcrossALoadAndARestart()
    {
        Save save = City();
        GameObject player = Player();
        GameObject cash = Make("Money");
        cash.AddComponent<money>();
        Frames(1);
        Send(cash, player);
        Send(cash, player, "OnTriggerStay");
        Assert.True(cash.transform.position.y > 0);
        Frames(1);
        // Destroy takes effect at the end of a frame, so one frame must pass before the pickup
        // reads as null.
        Assert.True(cash == null);
        Assert.Equal("1000", save.money_text.text);

        Gempos gem = Make("Gem").AddComponent<Gempos>();
        gem.x1 = 10; gem.x2 = 12; gem.z1 = -5; gem.z2 = -4;
        gem.transform.position = new Vector3(0, 3, 0);
        Frames(1);
        Vector3 at = gem.transform.position;
        // The bounds are inclusive. Only x and z are drawn; y keeps the 3 it was given.
        Assert.True(at.x >= 10 && at.x <= 12 && at.z >= -5 && at.z <= -4 && at.y == 3);
        Send(gem.gameObject, player);
        Make("Plus").AddComponent<Money_gem_plus>().Plus_gem();
        Frames(1);
        Assert.True(gem == null);
        Assert.Equal("2", save.gem_text.text);
        save.ind2 = 1;
        save.mission_int = 3;

        // Values must survive a scene load, and also a restart after Quit rereads PlayerPrefs from
        // its file. The slider shows mission_int.
        SceneManager.LoadScene("ToCity");
        Assert.Equal((1000, 2, 1, 3f), (City().money, Save.save.gem, Save.save.ind2, Save.save.slider.value));
        PlayerLoop.Quit();
        Assert.Equal((1000, 2, 1, 3f), (City().money, Save.save.gem, Save.save.ind2, Save.save.slider.value));
    }

    [Fact]
    public void OnlyTheTargetCollectsPickups()
    {
        Save save = City();
        GameObject cash = Make("Money");
        cash.AddComponent<money>();
        Gempos gem = Make("Gem").AddComponent<Gempos>();
        Frames(1);
        // Contact from an object tagged "Player" must leave both pickups and both totals
        // untouched.
        Send(cash, Player("Player"));
        Send(gem.gameObject, Player("Player"));
        Frames(5);
        Assert.True(cash != null && gem != null);
        Assert.Equal((0, 0), (save.money, save.gem));
    }

    [Fact]
    public void BuyingAVehicleSpendsTheMoneyAndRemovesTheTrigger()
    {
        Save save = City(6000);
        buyMoto shop = Add<buyMoto>();
        shop.Audio.SetActive(true);
        Frames(1);
        Send(shop.gameObject, Player("Player"));
        Assert.True(shop.BuyButton.activeSelf);
        int ads = AdsShown();
        shop.Buy();
        Frames(1);
        // 6000 less the price of 5000 leaves 1000, and exactly one ad is shown.
        Assert.Equal((1000, 1, ads + 1), (save.money, save.ind1, AdsShown()));
        Assert.True(shop.Audio.GetComponent<AudioSource>().isPlaying);
        Assert.True(shop == null);

        SceneManager.LoadScene("ToCity");
        City();
        buyMoto again = Add<buyMoto>();
        Frames(1);
        // With ind1 saved, a new shop trigger removes itself in its first frame.
        Assert.True(again == null);
    }

    /// <summary>
    /// buyHeli and buyship both use ind4, and the aircraft test below depends on that.
    /// </summary>
    [Theory]
    [InlineData(typeof(buyMoto), 5000, "ind1"), InlineData(typeof(buyVehicle1), 80000, "ind2")]
    [InlineData(typeof(buyVehicle2), 65000, "ind3"), InlineData(typeof(buyHeli), 120000, "ind4")]
    [InlineData(typeof(buyship), 7000, "ind4")]
    public void EachShopChargesItsPriceAndRefusesOneShort(Type type, int price, string flag)
    {
        Save save = City(price - 1);
        dynamic shop = Fill(Make("Shop").AddComponent(type));
        Frames(1);
        // Shops answer only to the "Player" tag, unlike pickups, and leaving the trigger hides the
        // button again.
        Send(shop.gameObject, Player("Target"));
        Assert.False(shop.BuyButton.activeSelf);
        Send(shop.gameObject, Player("Player"));
        Send(shop.gameObject, Player("Player"), "OnTriggerExit");
        Assert.False(shop.BuyButton.activeSelf);

        shop.Buy();
        Assert.True(shop.panel.activeSelf);
        // The refusal panel closes between the 10th and 11th frame after Buy.
        Frames(9);
        Assert.True(shop.panel.activeSelf);
        Frames(2);
        Assert.False(shop.panel.activeSelf);
        Assert.Equal((price - 1, 0), (save.money, (int)typeof(Save).GetField(flag).GetValue(save)));

        save.money = price;
        // Exactly the price is enough, and Buy works without the player in the trigger.
        shop.Buy();
        Assert.Equal((0, 1), (save.money, (int)typeof(Save).GetField(flag).GetValue(save)));
    }

    [Fact]
    public void TheAircraftTriggerGoesOnceTheShipSetsTheSharedFlag()
    {
        // 7000 is the ship's price, so only the ship can be bought. The heli trigger goes because
        // the ship set ind4.
        Save save = City(7000);
        buyHeli heli = Add<buyHeli>();
        buyship ship = Add<buyship>();
        Frames(1);
        Assert.True(heli != null);
        ship.Buy();
        Frames(2);
        Assert.True(heli == null && ship == null);
    }

    static GameObject Vehicle()
    {
        DestroyObject keeper = Add<DestroyObject>();
        keeper.myRoot.SetActive(true);
        return keeper.gameObject;
    }

    static mask Summoner()
    {
        mask summon = Add<mask>();
        summon.obj = ManagedPlayer();
        (summon.moto, summon.car1) = (Vehicle(), Vehicle());
        Frames(1);
        return summon;
    }

    [Fact]
    public void SummonPlacesAnOwnedVehicleBesideTheCaller()
    {
        Save save = City();
        mask summon = Summoner();
        summon.Air.SetActive(true);
        save.ind1 = save.ind4 = 1;

        summon.CallMoto();
        DestroyObject moto = summon.moto.GetComponent<DestroyObject>();
        // Positions are compared as text, which rounds to one decimal and absorbs float error.
        // 2.12132 is 3 / √2.
        Assert.Equal(new Vector3(2.12132f, 1, 3.12132f).ToString(), moto.ob.transform.position.ToString());
        summon.CallAir();
        Assert.Equal(new Vector3(-3, 2, 5), summon.Air.transform.position);

        GameObject first = moto.ob;
        summon.moto.transform.position = new Vector3(500, 0, 0);
        // Far from the caller, the old vehicle is replaced by a new one at the same spot beside
        // the caller.
        summon.CallMoto();
        Assert.True(moto.ob != first && moto.ob.transform.position.ToString() == new Vector3(2.12132f, 1, 3.12132f).ToString());
        Assert.Equal(-1, AIContoller.manager.currentVehicles);
    }

    [Fact]
    public void SummonShowsTheBuyOrBlockedPanelForOneSecond()
    {
        Save save = City();
        mask summon = Summoner();

        summon.CallCar1();
        Assert.True(summon.buy.activeSelf);
        Frames(11);
        Assert.False(summon.buy.activeSelf);

        save.ind2 = 1;
        GameObject wall = Make("Wall");
        wall.AddComponent<BoxCollider>().size = new Vector3(1, 3, 1);
        // With the wall at (4, 0, 4), the call shows the blocked panel and leaves the car where it
        // was. Once the wall is moved away, it no longer blocks.
        wall.transform.position = new Vector3(4, 0, 4);
        Vector3 before = summon.car1.GetComponent<DestroyObject>().ob.transform.position;
        summon.CallCar1();
        Assert.True(summon.panel.activeSelf);
        Assert.Equal(before, summon.car1.GetComponent<DestroyObject>().ob.transform.position);
        wall.transform.position = new Vector3(9, 0, 9);
        Frames(11);
        Assert.False(summon.panel.activeSelf);
        summon.CallCar1();
        Assert.False(summon.panel.activeSelf);
    }

    [Fact]
    public void CallPanelClosesByHandOrAfterFiveSeconds()
    {
        City();
        mask summon = Add<mask>();
        summon.call_panel = Make("Panel").AddComponent<Animator>();
        Frames(1);
        summon.OpenClosePanel();
        Assert.True(summon.call_panel.GetBool("open"));
        // The timed close comes between the 49th and 51st frame after opening.
        Frames(49);
        Assert.False(summon.call_panel.GetBool("close"));
        Frames(2);
        Assert.True(summon.call_panel.GetBool("close") && !summon.ind);

        summon.OpenClosePanel();
        // A second press closes the panel by hand. ind stays false then, and still after the timed
        // close would have come.
        summon.OpenClosePanel();
        Assert.False(summon.ind);
        Frames(60);
        Assert.False(summon.ind);
    }
}
