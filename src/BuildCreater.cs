/*
 * Spawns lines of randomly chosen prefabs (trees, ships or buildings) along a path and recolors
 * the ground and fog to match the scene. SetSceneType should run before any AddPoint method: it
 * picks which prefab list later spawns draw from, so currentBuildings has no set list until then.
 * Each AddPoint call places copies at fixed spacing between two points and records them in
 * PointList. ClearAll then destroys everything recorded.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class BuildCreater : MonoBehaviour
{
    public Color[] planeColor;
    public Color[] fogColor;
    public Material planeMaterial;
    public Fog cameraFog;

    /// <summary>
    /// Each member's ordinal (0 to 5) is used directly as an index into planeColor and fogColor, so
    /// both arrays need an entry for every scene type used.
    /// </summary>
    public enum SceneType {village,city,water,village2,city2,water2 }
    public SceneType currentSceneType;
    /// <summary>
    /// Spacing in world units between spawned objects; zero makes the AddPoint methods throw on the
    /// division.
    /// </summary>
    public int treedis;
    public List<GameObject> currentBuildings;
    public List<Transform> PointList = new List<Transform>();
    public List<GameObject> Trees;
    public List<GameObject> ships;
    public List<GameObject> buildings;

    void Awake()
    {

    }

    /// <summary>
    /// The two variants of each theme share one prefab list, but each gets its own colors because
    /// the enum ordinal, not the theme, indexes the color arrays.
    /// </summary>
    public void SetSceneType(SceneType sceneType) {
        currentSceneType = sceneType;
        switch (currentSceneType)
        {
            case SceneType.village:
                currentBuildings = Trees;
                break;
            case SceneType.village2:
                currentBuildings = Trees;
                break;
            case SceneType.water:
                currentBuildings = ships;
                break;
            case SceneType.water2:
                currentBuildings = ships;
                break;
            case SceneType.city:
                currentBuildings = buildings;
                break;
            case SceneType.city2:
                currentBuildings = buildings;
                break;
            default:
                currentBuildings = Trees;
                break;
        }
        planeMaterial.SetColor("_Color", planeColor[(int)sceneType]);
        cameraFog.linearFogColor = fogColor[(int)sceneType];
    }

    /// <summary>
    /// Places objects along +x. The count is (int)(end.x - start.x) / treedis with index 0 skipped,
    /// so neither endpoint gets one: start.x 0, end.x 25, treedis 5 gives 5 steps and objects at x
    /// 5, 10, 15, 20. If end is not past start, nothing spawns.
    /// </summary>
    public void AddPointLeftDir0(Vector3 start, Vector3 end)
    {
        int dis = (int)(end.x - start.x);
        for (int i = 0; i < dis / treedis; i++)
        {
            if(i==0)
                continue;
            // Random.Range with int arguments excludes the upper bound, so any prefab can be
            // picked; an empty list throws here.
            GameObject go = Instantiate(currentBuildings[Random.Range(0, currentBuildings.Count)]);
            go.transform.position = start + Vector3.right * treedis * i;
            // With worldPositionStays false the unparented position becomes the local position, so
            // the spawn points are offsets from this object.
            go.transform.SetParent(transform,false);
            go.SetActive(true);
            PointList.Add(go.transform);
        }
    }
    /// <summary>
    /// Same as AddPointLeftDir0 but runs toward -z, so end must have a smaller z than start.
    /// </summary>
    public void AddPointLeftDir1(Vector3 start, Vector3 end)
    {
        int dis = (int)(start.z - end.z);
        for (int i = 0; i < dis / treedis; i++)
        {
            if (i == 0)
                continue;
            GameObject go = Instantiate(currentBuildings[Random.Range(0, currentBuildings.Count)]);
            go.transform.position = start + Vector3.back * treedis * i;
            go.transform.SetParent(transform, false);
            go.SetActive(true);
            PointList.Add(go.transform);
        }
    }
    /// <summary>
    /// Same as AddPointLeftDir0.
    /// </summary>
    public void AddPointRightDir0(Vector3 start,Vector3 end)
    {
        int dis = (int)(end.x - start.x);
        for (int i = 0; i < dis / treedis; i++) {
            if (i == 0)
                continue;
            GameObject go = Instantiate(currentBuildings[Random.Range(0,currentBuildings.Count)]);
            go.transform.position = start + Vector3.right * treedis * i;
            go.transform.SetParent(transform, false);
            go.SetActive(true);
            PointList.Add(go.transform);
        }
    }
    /// <summary>
    /// Same as AddPointLeftDir1.
    /// </summary>
    public void AddPointRightDir1(Vector3 start, Vector3 end)
    {
        int dis = (int)(start.z - end.z);
        for (int i = 0; i < dis / treedis; i++)
        {
            if (i == 0)
                continue;
            GameObject go = Instantiate(currentBuildings[Random.Range(0, currentBuildings.Count)]);
            go.transform.position = start + Vector3.back * treedis * i;
            go.transform.SetParent(transform, false);
            go.SetActive(true);
            PointList.Add(go.transform);
        }
    }

    /// <summary>
    /// Entries destroyed elsewhere compare equal to null in Unity and are skipped. Killing their
    /// tweens first stops DOTween from animating a destroyed transform.
    /// </summary>
    public void ClearAll()
    {
        foreach (var item in PointList)
        {
            if (item != null) {
                item.transform.DOKill();
                Destroy(item.gameObject);
            }
        }
        PointList.Clear();
    }
}
