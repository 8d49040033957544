/*
 * xUnit facts on the three singleton kinds: when GetInstance and Instance yield an object, and
 * what happens to duplicates and destroyed objects. Checks on destroyed objects use == or !=
 * because UnityEngine.Object's operator counts them as null, which Assert.Null and Assert.Same do
 * not.
 */
using Fidelity.Singleton;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test gets its own subclass, so static instance state from one test cannot affect another,
/// whatever order they run in.
/// </summary>
public class Plain : Singleton<Plain> { }
public class Service : SingletonBehavior<Service> { }
public class Duplicated : SingletonBehavior<Duplicated> { }
public class Replaced : SingletonBehavior<Replaced> { }
public class Placed : SingleInstanceBehavior<Placed> { }
public class PlacedTwice : SingleInstanceBehavior<PlacedTwice> { }

public class SingletonTests
{
    [Fact]
    public void SingletonIsMadeOnFirstUse()
    {
        Assert.Null(Plain.GetInstance());
        Assert.NotNull(Plain.Instance);
        Assert.Same(Plain.Instance, Plain.GetInstance());
    }

    [Fact]
    public void SingletonBehaviorIsMadeOnDemand()
    {
        Assert.Null(Service.GetInstance());
        Assert.NotNull(Service.Instance);
        Assert.Same(Service.Instance, Service.GetInstance());
    }

    [Fact]
    public void DuplicateSingletonBehaviorIsDestroyed()
    {
        Duplicated first = Duplicated.Instance;
        Assert.True(new GameObject("second").AddComponent<Duplicated>() == null);
        Assert.Same(first, Duplicated.Instance);
    }

    [Fact]
    public void DestroyedSingletonBehaviorIsReplaced()
    {
        Replaced first = Replaced.Instance;
        Object.DestroyImmediate(first);
        Assert.True(Replaced.Instance != null && Replaced.Instance != first);
        // After OnApplicationQuit the test expects no further replacement: Instance reads null
        // once the current one is destroyed.
        Replaced.Instance.OnApplicationQuit();
        Object.DestroyImmediate(Replaced.Instance);
        Assert.True(Replaced.Instance == null);
    }

    [Fact]
    public void SingleInstanceBehaviorRegistersOnAwake()
    {
        Placed placed = new GameObject("placed").AddComponent<Placed>();
        Assert.Same(placed, Placed.Instance);
        Assert.Same(placed, Placed.GetInstance());
    }

    [Fact]
    public void LastAwakeWinsAndAnyDestroyClears()
    {
        PlacedTwice first = new GameObject("first").AddComponent<PlacedTwice>();
        PlacedTwice second = new GameObject("second").AddComponent<PlacedTwice>();
        Assert.Same(second, PlacedTwice.Instance);
        // first is no longer the registered instance, yet destroying it is expected to leave
        // Instance null.
        Object.DestroyImmediate(first);
        Assert.Null(PlacedTwice.Instance);
    }
}
