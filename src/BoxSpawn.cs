/*
 * On start, spawns the box prefab at this object's position and rotation, with a two-in-three
 * chance.
 */
using System;
[System.Serializable]
public class BoxSpawn : UnityEngine.MonoBehaviour
{
    private int randomSpawn;
    public UnityEngine.GameObject box;
    public BoxSpawn()
    {
    }

    public void Start()
    {
        // The integer overload of Random.Range excludes the top, so this gives 0, 1 or 2, and only
        // 0 skips the spawn.
        this.randomSpawn = UnityEngine.Random.Range(0, 3);
        if (this.randomSpawn > 0)
        {
            UnityEngine.Object.Instantiate(this.box, this.transform.position, this.transform.rotation);
        }
    }

    public void Update()
    {
    }
}
