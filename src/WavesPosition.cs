using UnityEngine;

public class WavesPosition : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // Places this object at a fixed world position on start, overriding wherever it sat in the
        // scene.
        this.gameObject.transform.position = new Vector3(45,3,48);
    }

    // Update is called once per frame
    void Update () {
    }
}
