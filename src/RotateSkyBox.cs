/*
 * Turns the scene skybox each frame by adding rotateSpeed degrees per second to its _Rotation
 * value, wrapped into 0–360.
 */
using UnityEngine;

public class RotateSkyBox : MonoBehaviour
{
    [SerializeField]
    private float rotateSpeed = 0.5f;

    private Material skyboxMaterial;

    private void Start()
    {
        skyboxMaterial = RenderSettings.skybox;
    }

    private void Update()
    {
        skyboxMaterial.SetFloat("_Rotation", Mathf.Repeat(skyboxMaterial.GetFloat("_Rotation") + rotateSpeed * Time.deltaTime, 360f));
    }
}
