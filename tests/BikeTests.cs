/*
 * Checks the bike choice on the Bikes menu by clicking buttons, loading scenes and running frames,
 * then reading the saved CharInt, the lock and buy objects and the on or off sprite names. A bike
 * unlocks through a best time saved under a Time_ key, a purchase flag such as Bike_05 set to YES,
 * or the Bike_Track_All flag. Flags set after the scene is open need a frame before the lock shows
 * them.
 */
using UnityEngine;
using Xunit;

public class BikeTests : Play
{
    [Fact]
    public void ClickingAUsableBikeSavesIt()
    {
        Run("click Bikes_btn");
        Assert.Equal("Bike1_off", Get<SpriteRenderer>("Bike1").sprite.name);
        Run("click Bike1");
        Assert.Equal(1, PlayerPrefs.GetInt("CharInt"));
        Assert.Equal("Bike1_on", Get<SpriteRenderer>("Bike1").sprite.name);
        // Bike2 is still locked, so this click leaves CharInt at 1.
        Run("click Bike2");
        Assert.Equal(1, PlayerPrefs.GetInt("CharInt"));
        PlayerPrefs.SetFloat("Time_Sc_001_02", 10f);
        // The best time is saved before the reload, so Bike2 is usable once the scene starts
        // again.
        Run("load Bikes", "click Bike2");
        Assert.Equal(2, PlayerPrefs.GetInt("CharInt"));
        Assert.Equal("Bike2_on", Get<SpriteRenderer>("Bike2").sprite.name);
        Assert.Equal("Bike1_off", Get<SpriteRenderer>("Bike1").sprite.name);
    }

    [Fact]
    public void ABestTimeUnderTheMarkUnlocksABikeAndHidesItsBuyButton()
    {
        PlayerPrefs.SetFloat("Time_Sc_001_07", 31f);
        PlayerPrefs.SetFloat("Time_Sc_002_03", 46f);
        Run("click Bikes_btn");
        Assert.True(Get<BikeDisable>("Lock3").CanUse);
        Assert.Equal("Lock3_on", Get<SpriteRenderer>("Lock3").sprite.name);
        Assert.False(Named("Buy3").activeInHierarchy);
        Assert.False(Get<BikeDisable>("Lock4").CanUse);
        Assert.True(Named("Buy4").activeInHierarchy);
        Assert.False(Get<BikeDisable>("Lock7").CanUse);
    }

    [Fact]
    public void APurchaseFlagUnlocksABikeStraightAway()
    {
        Run("click Bikes_btn");
        Assert.False(Get<BikeDisable>("Lock5").CanUse);
        PlayerPrefs.SetString("Bike_05", "YES");
        Run("frames 1");
        Assert.True(Get<BikeDisable>("Lock5").CanUse);
        Assert.False(Named("Buy5").activeInHierarchy);
    }

    [Fact]
    public void TheStoreNeverSellsAndTheBuyButtonHidesOnceBought()
    {
        Run("click Play_btn");
        var output = Run("click BuyTracks");
        Assert.Contains("The purchase of Track_Ex_01 was not completed", output);
        // The store only logs, so the key is never written and the button keeps its full scale.
        Assert.False(PlayerPrefs.HasKey("Track_Ex_01"));
        Assert.True(Get<SpriteRenderer>("BuyTracks").enabled);
        Assert.Equal(1f, Named("BuyTracks").transform.localScale.x, 3);
        PlayerPrefs.SetString("Track_Ex_01", "YES");
        Run("frames 1");
        Assert.False(Get<SpriteRenderer>("BuyTracks").enabled);
        // Clearing everything drops Track_Ex_01, so the button hidden after the reload is owed to
        // Bike_Track_All alone.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetString("Bike_Track_All", "YES");
        Run("load Levels");
        Assert.False(Get<SpriteRenderer>("BuyTracks").enabled);
    }

    [Fact]
    public void TheAllBikesAndTracksPurchaseUnlocksEveryBike()
    {
        PlayerPrefs.SetString("Bike_Track_All", "YES");
        Run("click Bikes_btn");
        for (int n = 2; n <= 7; n++)
        {
            Assert.True(Get<BikeDisable>("Lock" + n).CanUse);
            Assert.False(Named("Buy" + n).activeInHierarchy);
        }
    }
}
