/*
 * Places one randomly chosen prefab out of six at this object's position and rotation when the
 * scene starts. Start draws an index once, and the matching if block clones that prefab and logs
 * which one was made, while Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class Spawner : MonoBehaviour
{
    public GameObject spawn0;
    public GameObject spawn1;
    public GameObject spawn2;
    public GameObject spawn3;
    public GameObject spawn4;
    public GameObject spawn5;


    /// <summary>
    /// Index drawn in Start and used only within that call.
    /// </summary>
    private int randomSpawn;

    // Use this for initialization
    public virtual void Start()
    {
        // The integer overload excludes 6, so the result is 0 to 5 and each prefab has a one in
        // six chance; a draw of 3, for example, clones spawn3 and nothing else.
        randomSpawn = Random.Range(0, 6);
        
        if (randomSpawn == 0)
        {
            Debug.Log("Spawned object 0");
            GameObject Instance0 = (GameObject)Instantiate(spawn0, transform.position, transform.rotation);
        }

        if (randomSpawn == 1)
        {
            Debug.Log("Spawned object 1");
            GameObject Instance1 = (GameObject)Instantiate(spawn1, transform.position, transform.rotation);
        }

        if (randomSpawn == 2)
        {
            Debug.Log("Spawned object 2");
            GameObject Instance2 = (GameObject)Instantiate(spawn2, transform.position, transform.rotation);
        }

        if (randomSpawn == 3)
        {
            Debug.Log("Spawned object 3");
            GameObject Instance3 = (GameObject)Instantiate(spawn3, transform.position, transform.rotation);
        }

        if (randomSpawn == 4)
        {
            Debug.Log("Spawned object 4");
            GameObject Instance4 = (GameObject)Instantiate(spawn4, transform.position, transform.rotation);
        }

        if (randomSpawn == 5)
        {
            Debug.Log("Spawned object 5");
            GameObject Instance5 = (GameObject)Instantiate(spawn5, transform.position, transform.rotation);
        }
    }
    // Update is called once per frame
    public virtual void Update()
    {
        
    }
}
