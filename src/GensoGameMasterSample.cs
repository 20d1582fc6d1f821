/*
 * Only carries the OneBIGrect object, which CardClose puts back at y 1000.
 */
using UnityEngine;

public class GensoGameMasterSample : MonoBehaviour
{
    public GameObject OneBIGrect;
}
