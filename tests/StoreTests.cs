/*
 * Each test starts with the Store scene open for two seconds. The tests then check the logged IAB
 * requests and PlayerPrefs after taps on locks, a direct purchase callback and the home button.
 */
using Prime31;
using UnityEngine;
using Xunit;

public class StoreTests : GameTest
{
	/// <summary>
	/// Product the lock1 tap requests. Each request is logged as the method name, a space and this
	/// id.
	/// </summary>
	const string NoAds = "com.obrono.transportermission.noads";

	public StoreTests()
	{
		Host.Load("Store");
		Host.Run(2f);
	}

	[Fact]
	public void ATapOnALockAnsweredUnpaidLeavesTheLockAndAsksAgain()
	{
		Program.TapOn("lock1");
		Host.Run(0.2f);
		Assert.True(GameObject.Find("lock1"));
		Assert.NotEqual("true", PlayerPrefs.GetString(gameConfigs.NoAdsDone));
		// An unanswered purchase logs a query, the purchase and a fresh query, and leaves the lock
		// in place.
		Assert.Equal(new[] { "queryInventory", "purchaseProduct " + NoAds, "queryInventory" }, GoogleIAB.requests);

		Program.TapOn("lock1");
		Host.Run(0.2f);
		// A second tap appends the purchase and another query, making five entries.
		Assert.Equal(5, GoogleIAB.requests.Count);
		Assert.Equal("purchaseProduct " + NoAds, GoogleIAB.requests[3]);
	}

	[Fact]
	public void APaidAllTrucksAndLevelsIsStoredAndHidesItsLocks()
	{
		// Calling the success callback directly must set 15 levels and all four truck flags, and
		// remove lock3 from the open scene.
		GoogleIABManager.purchaseSucceeded(new GooglePurchase { productId = "com.obrono.transportermission.unlockalltrucksandlevels" });
		Assert.Equal(15, PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs));
		foreach (var key in new[] { GameEnums.Truck2unlocked, GameEnums.Truck3unlocked, GameEnums.Truck4unlocked, GameEnums.Truck5unlocked })
			Assert.Equal("true", PlayerPrefs.GetString(key));
		Assert.False(GameObject.Find("lock3"));

		Host.Load("Store");
		Host.Run(0.1f);
		// After a reload the locks stay hidden because of the stored flags. Lock1 goes with the
		// no-ads product, so it remains.
		Assert.False(GameObject.Find("lock2"));
		Assert.False(GameObject.Find("lock3"));
		Assert.True(GameObject.Find("lock1"));
	}

	[Fact]
	public void HomeGoesToTruckSelection()
	{
		Program.TapOn("home");
		Host.Run(0.5f);
		Assert.Equal("TruckSelection", Application.loadedLevelName);
	}
}
