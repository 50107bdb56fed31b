using UnityEngine;

/// <summary>
/// Hides a1 and a2 when the scene starts.
/// </summary>
public class NewBehaviourScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Both fields must be set in the Inspector before Start runs.
        a1.SetActive(false);
        a2.SetActive(false);
    }

    public GameObject a1;
    public GameObject a2;
}
