using UnityEngine;
using Xunit;

public class MendTests : Play
{
    [Fact]
    public void BeatingSc_005_07LetsSc_005_09GoOnToTheLastSet()
    {
        Run("load Sc_005_07", "axis Horizontal 1", "frames 60", "enter FinishLine DirtBike(Clone)", "axis Horizontal 0");
        Assert.Equal(1, PlayerPrefs.GetInt("Unlock_Superstition"));
        Run("load Sc_005_09", "key p", "click NextTrack_btn");
        Assert.Equal("Sc_006_01", Application.loadedLevelName);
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

    [Fact]
    public void SurfacesGetTheirPhysicsMaterials()
    {
        Run("load Sc_001_01");
        Assert.Equal("Dirt", Get<Collider2D>("Dirt").sharedMaterial.name);
        Assert.Equal("Grass", Get<Collider2D>("Grass").sharedMaterial.name);
        Assert.Equal("Sand", Get<Collider2D>("SandPit").sharedMaterial.name);
        Assert.Equal("Snow", Get<Collider2D>("Snow").sharedMaterial.name);
    }
}
