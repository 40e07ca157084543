/*
 * Each test loads a fresh scene through SceneTest's Load and drives BuildCreater directly. A scene
 * type should pick its props and tint the ground and the fog. The AddPoint methods should clone
 * props along a segment, a backward segment should place none, and ClearAll should remove every
 * prop.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BuildCreaterTests : SceneTest
{
    [Fact]
    public void SetSceneTypePicksPropsAndTintsGroundAndFog()
    {
        BuildCreater bc = Load().buildCreater;
        bc.SetSceneType(BuildCreater.SceneType.city2);
        // One frame lets Start, Update and any due coroutine step run before the colours are read.
        EngineHost.Frame();
        Assert.Same(bc.buildings, bc.currentBuildings);
        Assert.Equal(bc.planeColor[4], bc.planeMaterial.GetColor("_Color"));
        Assert.Equal(bc.fogColor[4], RenderSettings.fogColor);
    }

    [Fact]
    public void AddPointPlacesPropsAlongEachDirection()
    {
        BuildCreater bc = Load().buildCreater;
        bc.SetSceneType(BuildCreater.SceneType.water);
        bc.AddPointLeftDir0(new Vector3(0, 0, 1), new Vector3(47, 0, 1));
        bc.AddPointLeftDir1(new Vector3(2, 0, 0), new Vector3(2, 0, -35));
        bc.AddPointRightDir0(new Vector3(0, 0, 3), new Vector3(30, 0, 3));
        bc.AddPointRightDir1(new Vector3(4, 0, 0), new Vector3(4, 0, -20));
        // Props are expected 10 units apart from the start and none within 10 units of the end:
        // the 47-long segment gives 10, 20 and 30, not 40.
        Assert.Equal(new[] { "(10, 0, 1)", "(20, 0, 1)", "(30, 0, 1)", "(2, 0, -10)", "(2, 0, -20)", "(10, 0, 3)", "(20, 0, 3)", "(4, 0, -10)" },
            bc.PointList.Select(p => p.position.ToString()));
        Assert.All(bc.PointList, p => Assert.True(p.name == "Ship(Clone)" && p.gameObject.activeSelf && p.parent == bc.transform));
    }

    [Fact]
    public void BackwardsSegmentPlacesNothing()
    {
        BuildCreater bc = Load().buildCreater;
        bc.SetSceneType(BuildCreater.SceneType.village);
        bc.AddPointLeftDir0(new Vector3(40, 0, 0), new Vector3(0, 0, 0));
        bc.AddPointRightDir1(new Vector3(0, 0, -40), new Vector3(0, 0, 0));
        Assert.Empty(bc.PointList);
    }

    [Fact]
    public void ClearAllDestroysPropsAndSkipsOnesAlreadyGone()
    {
        BuildCreater bc = Load().buildCreater;
        bc.SetSceneType(BuildCreater.SceneType.city);
        bc.AddPointLeftDir0(Vector3.zero, new Vector3(40, 0, 0));
        Transform[] props = bc.PointList.ToArray();
        Object.Destroy(props[0].gameObject);
        bc.ClearAll();
        Assert.Empty(bc.PointList);
        Assert.All(props, p => Assert.True(p == null));
        // Skip(1) drops the builder's own Transform, which GetComponentsInChildren includes;
        // destroyed props count as inactive and are left out.
        Assert.Empty(bc.transform.GetComponentsInChildren<Transform>().Skip(1));
    }
}
