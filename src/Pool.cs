using UnityEngine;
using System.Collections.Generic;

public class Pool : MonoBehaviour {
    public List<GameObject> pooled = new List<GameObject>();

    /// <summary>
    /// Takes the object back, inactive, for reuse.
    /// </summary>
    public void free(GameObject obj)
    {
        obj.SetActive(false);
        pooled.Add(obj);
    }
}
