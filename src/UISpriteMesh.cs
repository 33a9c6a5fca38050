using UnityEngine;

public class UISpriteMesh : MonoBehaviour
{
}
