/*
 * A component holding only a public float array named position.
 */
using UnityEngine;
[System.Serializable]
public class PlayerData : MonoBehaviour
{
    public float[] position;
}
